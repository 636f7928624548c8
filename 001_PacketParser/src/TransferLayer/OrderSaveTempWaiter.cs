/*
 * Waits for the save-temp response of one order entity, identified by EntityGuid from the base
 * waiter. The constructor subscribes to WebOrder.OnSaveTempResponse on the base's Instance. The
 * handler completes the base Waiter with the matching save response. Dispose detaches the handler
 * before disposing the base.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using PacketParser.TransferLayer.Waiters.Accounting.Hesab;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer
{
    public class OrderSaveTempWaiter : Waiters.WaiterBase, INpDisposable
    {
        private bool _isDisposed;

        public OrderSaveTempWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOut) : base(context, guid, token, timeOut, nameof(OrderSaveTempWaiter))
        {
            Instance.WebOrder.OnSaveTempResponse += Instance_OnSaveTempResponse;
        }

        private async Task Instance_OnSaveTempResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                // A batch may hold responses for other entities, and only an entry whose Guid
                // equals EntityGuid completes the waiter. If that Guid appears more than once,
                // SingleOrDefault throws and the exception is logged below.
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                {
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override void Dispose()
        {
            Dispose(disposing: true);
        }

        public override void Dispose(bool disposing)
        {
            try
            {
                // Repeat calls return here, so the handler is removed and the base disposed only
                // once.
                if (_isDisposed) return;


                _isDisposed = true;
                Instance.WebOrder.OnSaveTempResponse -= Instance_OnSaveTempResponse;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public bool IsDisposed => _isDisposed;
    }
}
