/*
 * Waits for the save result of one discount coupon. The constructor passes the token and a
 * timeout, 300000 ms by default, to WaiterBase and subscribes to OnSaveResponse of the context's
 * DiscoupntCoupon handler; each response batch is searched for EntityGuid and the first match
 * completes Waiter. Dispose marks the instance, removes the handler from Instance.DiscoupntCoupon
 * and then runs the base cleanup.
 */
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using Serilog;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class DiscountCouponWaiter : WaiterBase
    {
        public DiscountCouponWaiter(WebContextHolder context,
            Guid guid,
            CancellationToken token,
            int timeOutMiliSeconds = 300000)
            : base(context, guid, token, timeOutMiliSeconds,nameof(DiscountCouponWaiter))
        {
            try
            {
                context.DiscoupntCoupon.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception e)
            {
                Log.Error(e, "");
            }
        }

        private async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                // A batch may carry many results; batches without this Guid are skipped and only
                // the first matching entry is passed on.
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                    Waiter.TrySetResult(e.SaveResponses.First(x => x.Guid == EntityGuid));

            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
        }

        private bool _isDisposed;
        /// <summary>
        /// True once either this class or the base is disposed, so Dispose does nothing on a second
        /// call.
        /// </summary>
        public bool IsDisposed => _isDisposed || base.IsDisposed;

        public override void Dispose()
        {

            try
            {
                if (IsDisposed) return;
                this._isDisposed = true;
                Instance.DiscoupntCoupon.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.Error(e, "");
            }
        }
    }

}
