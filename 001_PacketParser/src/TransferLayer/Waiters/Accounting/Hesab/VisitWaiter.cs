/*
 * Waits for the save response that matches one entity Guid from WebVisit, on top of the shared
 * waiter base. The constructor subscribes to the event, and the handler passes a matching response
 * to the inherited Waiter. Dispose unsubscribes and then disposes the base.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class VisitWaiter : WaiterBase
    {
        private bool _isDisposed;

        public VisitWaiter(WebContextHolder instance, Guid guid, CancellationToken token, int timeOutMiliSeconds = (5 * 60 * 1000)) : base(instance, guid, token, timeOutMiliSeconds, nameof(VisitWaiter))
        {
            try
            {
                instance.WebVisit.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
            }
        }

        /// <summary>
        /// Only responses whose Guid equals EntityGuid count. A duplicate Guid in one batch makes
        /// SingleOrDefault throw, which is logged and leaves the Waiter pending.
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

        /// <summary>
        /// Combines this class's flag with the base's, so either one being set reports the waiter
        /// as disposed.
        /// </summary>
        public bool IsDisposed => _isDisposed || base.IsDisposed;

        public override void Dispose()
        {
            try
            {
                // Because both flags are checked, a repeat call, or one after the base reports
                // itself disposed, returns without touching the subscription.
                if (IsDisposed)
                {
                    return;
                }
                _isDisposed = true;
                Instance.WebVisit.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.Error(exception);
            }
        }
    }
}
