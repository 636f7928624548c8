/*
 * Waits for the save response of one last-price record, keyed by a ProductGuid and TafsilGuid
 * pair, without using the shared waiter base. The constructor creates a TaskCompletionSource and
 * subscribes to WebLastPrice.OnSaveResponse, and the handler completes that source when a batch
 * holds the matching key. WaitForSaveResponse races the source against a delay. Dispose cancels
 * the source and unsubscribes, so it is meant to run after the wait.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.CompositeKeys;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class LastPriceWaiter : INpDisposable
    {
        private bool _isDisposed;
        private int _timeout { get; set; }
        private TaskCompletionSource<SaveResponse<LastPriceCompositeKey>> _waiter { get; set; }
        private readonly WebContextHolder _instance;
        private readonly LastPriceCompositeKey _key;
        private CancellationToken _token { get; set; }

        public LastPriceWaiter(WebContextHolder context, LastPriceCompositeKey key, CancellationToken token, int timeOutMiliSeconds = (5 * 60 * 1000))
        {
            try
            {
                // The source and key are set before subscribing, so the handler never sees a null
                // _waiter or _key. If any step throws, it is logged, and a later wait simply runs
                // to its timeout.
                _waiter = new TaskCompletionSource<SaveResponse<LastPriceCompositeKey>>();
                _instance = context;
                _key = key;
                _timeout = timeOutMiliSeconds;
                _token = token;
                _instance.WebLastPrice.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
            }
        }

        private Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs<LastPriceCompositeKey> e)
        {
            try
            {
                // A single null key rejects the whole batch: the exception is caught below and
                // logged with the batch serialized, and the waiter is left pending. A null
                // SaveResponses skips this check, but the Any call below then throws and is
                // logged.
                if (e.SaveResponses?.Any(p => p.Key == null) == true)
                {
                    throw new NullReferenceException($"save responses contains null keys!\r\n#SaveResponseJsonData:\r\n{Json.ToStringJson(e.SaveResponses, false)}");
                }

                // Both Guids must match. For key (P1, T1), a batch of (P1, T2) and (P1, T1)
                // completes the waiter with the second entry. Two entries with the same pair make
                // SingleOrDefault throw, so nothing is set.
                if (e.SaveResponses.Any(x =>
                    x.Key.ProductGuid == _key.ProductGuid &&
                    x.Key.TafsilGuid == _key.TafsilGuid))
                {
                    _waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x =>
                        x.Key.TafsilGuid == _key.TafsilGuid &&
                        x.Key.ProductGuid == _key.ProductGuid));
                }
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
            }
            return Task.CompletedTask;
        }

        public async Task<ReturnedSaveFuncInfoWithValue<SaveResponse<LastPriceCompositeKey>>> WaitForSaveResponse()
        {
            var ret = new ReturnedSaveFuncInfoWithValue<SaveResponse<LastPriceCompositeKey>>();
            try
            {
                // If the token is cancelled, the delay ends cancelled and WhenAny returns it
                // without throwing. Cancellation therefore also takes the timeout path below.
                if (await Task.WhenAny(
                    Task.Delay(_timeout, _token),
                    _waiter.Task) == _waiter.Task)
                {
                    ret.value = await _waiter.Task;
                    return ret;
                }
                var errorMessages = $"((LastPrice))_waiter timedOut or token Canceled after {_timeout}(ms)";
                ret.AddError(EnSystem.Db, errorMessages);
                // After a timeout or cancellation the caller still gets a value: a response for
                // the same key carrying 0, the current time, false and the error message.
                ret.value = new SaveResponse<LastPriceCompositeKey>(0, new LastPriceCompositeKey
                {
                    ProductGuid = _key.ProductGuid,
                    TafsilGuid = _key.TafsilGuid
                }, DateTime.Now, false, errorMessages);
                return ret;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
                ret.AddReturnedValue(exception);
            }
            return ret;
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
                {
                    return;
                }
                _isDisposed = true;
                // Cancelling the source releases a pending WaitForSaveResponse with a cancellation
                // exception.
                _waiter?.TrySetCanceled(_token);
                _instance.WebLastPrice.OnSaveResponse -= Instance_OnSaveResponse;
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
            }
        }

        public bool IsDisposed => _isDisposed;
    }
}
