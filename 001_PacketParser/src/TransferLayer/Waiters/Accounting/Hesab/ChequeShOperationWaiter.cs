/*
 * Bridges the WebChequeShOperation save event to a single awaited result keyed by an entity Guid.
 * After WaiterBase stores the context, Guid, token and timeout, the constructor attaches a
 * handler. Each save batch is scanned, and the response whose Guid equals EntityGuid completes
 * Waiter. Dispose detaches the handler from the context's event.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class ChequeShOperationWaiter : WaiterBase, INpDisposable
    {
        public ChequeShOperationWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000) : base(context, guid, token, timeOutMiliSeconds, $"{nameof(ChequeShOperationWaiter)}")
        {
            try
            {
                // Subscribe save event
                context.WebChequeShOperation.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
            }
        }
        private async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                {
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        private bool _isDisposed = false;

        /// <summary>
        /// Reports disposed if either this class or WaiterBase has been disposed, so Dispose below
        /// also returns early when only the base side was torn down.
        /// </summary>
        public bool IsDisposed => _isDisposed || base.IsDisposed;

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // The flag is set before unsubscribing, so if unsubscribing throws, the error is
                // logged and a later call still returns early.
                _isDisposed = true;
                // Unsubscribe save event
                Instance.WebChequeShOperation.OnSaveResponse -= Instance_OnSaveResponse;
                // Call base method
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.Error(e);
            }
        }
    }
}
