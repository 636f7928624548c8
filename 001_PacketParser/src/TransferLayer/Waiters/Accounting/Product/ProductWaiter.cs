/*
 * Resolves the inherited Waiter with the product save response addressed to EntityGuid, taken from
 * Instance.WebProduct.OnSaveResponse. The handler is subscribed in the constructor and stays
 * subscribed until Dispose. Dispose removes it once, guarded by _isDisposed, and then calls the
 * parameterless base Dispose.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using PacketParser.TransferLayer.Waiters.Accounting.Hesab;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters.Accounting.Product
{
    public class ProductWaiter : WaiterBase, INpDisposable
    {
        private bool _isDisposed = false;

        public ProductWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000) :
            base(context, guid, token, timeOutMiliSeconds, "ProductWaiter")
        {
            try
            {
                Instance.WebProduct.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        /// <summary>
        /// Returns a completed task on every path, including after a logged exception, so the
        /// returned task never faults.
        /// </summary>
        private Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                // A batch with no entry for this Guid gives null and is ignored. Two entries with
                // the Guid make SingleOrDefault throw into the catch.
                var res = e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid);
                if (res != null)
                {
                    Waiter.TrySetResult(res);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }

            return Task.CompletedTask;
        }

        public override void Dispose()
        {
            Dispose(true);
        }

        public override void Dispose(bool disposing)
        {
            try
            {
                if(_isDisposed)
                {
                    return;
                }

                _isDisposed = true;
                Instance.WebProduct.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        /// <summary>
        /// Stays true after the first Dispose, even when unsubscribing threw.
        /// </summary>
        public bool IsDisposed => _isDisposed;
    }
}
