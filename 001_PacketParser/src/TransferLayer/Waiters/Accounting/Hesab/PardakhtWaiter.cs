/*
 * Waits for the save response of one entity Guid on WebPardakht. The handler subscribed in the
 * constructor passes the response with the matching Guid to the inherited Waiter. Dispose
 * unsubscribes it and then disposes the base. The context, Guid, token and timeout go unchanged to
 * the base type, which performs the wait.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class PardakhtWaiter : WaiterBase, INpDisposable
    {
        private bool _isDisposed;

        /// <summary>
        /// Without an argument the timeout is 300000 ms (5 * 60 * 1000), which is five minutes.
        /// </summary>
        public PardakhtWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = (5 * 60 * 1000)) : base(context, guid, token, timeOutMiliSeconds, nameof(PardakhtWaiter))
        {
            try
            {
                Instance.WebPardakht.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
            }
        }

        /// <summary>
        /// Responses for other Guids are skipped. A duplicate of EntityGuid within one batch makes
        /// SingleOrDefault throw, and the exception is only logged.
        /// </summary>
        private async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                {
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
                }
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
            }
        }

        public override void Dispose()
        {
            Dispose(true);
        }

        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)
                {
                    return;
                }
                // The flag goes up before the unsubscribe, so even if that step throws and is
                // logged, later calls return without retrying.
                _isDisposed = true;
                Instance.WebPardakht.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
            }
        }

        public bool IsDisposed => _isDisposed;
    }
}
