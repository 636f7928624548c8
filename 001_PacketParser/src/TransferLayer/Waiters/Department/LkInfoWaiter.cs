/*
 * Waits for a save response from context.WebLkInfo whose ReferencedId equals a given serial, and
 * works without a base class. The event handler completes the internal TaskCompletionSource with
 * the matching response. A linked token, fed by the caller's token and a timer, completes it with
 * null on cancel or timeout. WaitForSaveResponse awaits that task and adds a cancellation error
 * when the waiter was disposed or the token fired. Dispose cancels the token, which also releases
 * a pending wait, and then unsubscribes.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

namespace PacketParser.TransferLayer.Waiters.Department
{
    public class LkInfoWaiter : INpDisposable
    {
        private bool _isDisposed;
        private TaskCompletionSource<SaveResponse> Waiter { get; } = new TaskCompletionSource<SaveResponse>();
        private long _lkSerial;
        private CancellationTokenSource Token { get; set; }
        private WebContextHolder Context { get; }

        public LkInfoWaiter(WebContextHolder context, long lkSerial, CancellationToken token, int timeOutMiliSeconds = 300000)
        {
            try
            {
                _lkSerial = lkSerial;
                Context = context;
                context.WebLkInfo.OnSaveResponse += Instance_OnSaveResponse;
                // Cancels when the caller's token fires or when timeOutMiliSeconds elapses. For
                // example, the default of 300000 ms is five minutes.
                Token = CancellationTokenSource.CreateLinkedTokenSource(token, new CancellationTokenSource(timeOutMiliSeconds).Token);
                // TrySetResult leaves an earlier response in place. If no response has arrived,
                // the wait ends with a null value.
                Token.Token.Register(() => Waiter.TrySetResult(null));
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        private async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses.Any(x=>x.ReferencedId ==_lkSerial))
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.ReferencedId == _lkSerial));
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)
                    return;
                _isDisposed = true;

                // Cancelling before disposing fires the registration above, which completes a
                // pending wait with null. Token is then nulled, so later readers must check
                // IsDisposed first.
                Token?.Cancel();
                Token?.Dispose();
                Token = null;

                Context.WebLkInfo.OnSaveResponse -= Instance_OnSaveResponse;

            }
            catch (Exception ec)
            {
                 Serilog.Log.Error(ec, "");
            }
        }

        public bool IsDisposed => _isDisposed;

        public async Task<ReturnedSaveFuncInfoWithValue<SaveResponse>> WaitForSaveResponse()
        {
            var ret = new ReturnedSaveFuncInfoWithValue<SaveResponse>();
            try
            {
                ret.value = await Waiter.Task;
                // IsDisposed is checked first because Dispose sets Token to null. A value already
                // received stays in ret even when this error is added.
                if (IsDisposed || Token.IsCancellationRequested)
                {
                    ret.AddErrorTokenIsCancelled("token is Cancelled!" );
                    return ret;
                }

            }
            catch (OperationCanceledException)
            {
                // Rethrown unchanged instead of being recorded in ret. Other exceptions are logged
                // and stored in the result.
                throw;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "");
                ret.AddReturnedValue(ex);
            }
            return ret;

        }
    }
}
