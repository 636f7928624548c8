/*
 * Waits for the one save response from Instance.WebUserLog.OnSaveResponse whose Guid equals
 * EntityGuid, and passes it to Waiter.TrySetResult. The constructor subscribes the handler.
 * Disposal removes it and then runs the base disposal, so a waiter keeps receiving every raised
 * batch until it is disposed.
 */
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.TransferLayer.Waiters.Accounting.Hesab;

namespace PacketParser.TransferLayer.Waiters.Accounting
{
    public class CashierLogWaiter : WaiterBase, INpDisposable
    {

        private bool _isDisposed;
        public CashierLogWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000)
            : base(context, guid, token, timeOutMiliSeconds, "CashierLogWaiter")
        {

            try
            {
                Instance.WebUserLog.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        /// <summary>
        /// Any proves there is at least one match, so SingleOrDefault never yields null here. If
        /// two entries share the Guid, SingleOrDefault throws, the error is logged, and this batch
        /// leaves the waiter unset.
        /// </summary>
        private Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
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
                if (_isDisposed)
                    return;
                // The flag is set before unsubscribing, so a second call returns at once, even
                // after an unsubscribe that threw.
                _isDisposed = true;

                Instance.WebUserLog.OnSaveResponse -= Instance_OnSaveResponse;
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
