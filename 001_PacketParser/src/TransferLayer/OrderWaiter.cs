/*
 * Waits for the save acknowledgement of one order by listening to
 * Instance.WebOrder.OnSaveResponse. It completes the base class's Waiter with the response whose
 * Guid equals EntityGuid. The constructor subscribes to the event and Dispose removes the
 * subscription.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using Serilog;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer
{
    public class OrderWaiter : Waiters.WaiterBase
    {
        bool _isDisposed;
        public OrderWaiter(WebContextHolder context, Guid entityGuid, CancellationToken token = default, int timeout = 30000) : base(context, entityGuid, token, timeout, nameof(OrderWaiter))
        {
            Instance.WebOrder.OnSaveResponse += FactorInstance_OnSaveResponse;
        }

        //همه،واتر ها دریک جا به دلیل استفاده از تسک هسند و سایز بالا دربین آنها موقع انتظار واتر اختلالی ایجاد نشود
        async Task FactorInstance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses != null)
                {
                    // FirstOrDefault takes the first match, so duplicate Guids in a batch are
                    // tolerated; a null batch or one without a match leaves Waiter pending.
                    var result = e.SaveResponses.FirstOrDefault(w => w.Guid == EntityGuid);
                    if (result != null)
                    {
                        Waiter.TrySetResult(result); // رفع بلاک واتر گارد
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
        }

        public bool IsDisposed => _isDisposed;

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

                // Set before unsubscribing so that a repeated Dispose returns at once; errors
                // during disposal are logged, not thrown.
                _isDisposed = true;
                Instance.WebOrder.OnSaveResponse -= FactorInstance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }

        }
    }
}
