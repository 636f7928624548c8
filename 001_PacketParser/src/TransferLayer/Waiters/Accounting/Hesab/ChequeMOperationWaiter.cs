/*
 * Completes a pending wait when the WebChequeMOperation save event reports a response for the Guid
 * this waiter was created with. WaiterBase is constructed first, so Instance is available for
 * subscribing. The handler filters each response batch by EntityGuid, and Dispose unsubscribes the
 * same handler before the base disposal.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class ChequeMOperationWaiter : WaiterBase
    {
        public ChequeMOperationWaiter(WebContextHolder instance, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000) : base(instance, guid, token, timeOutMiliSeconds, $"{nameof(ChequeMOperationWaiter)}")
        {
            try
            {
                // Subscribe save event
                Instance.WebChequeMOperation.OnSaveResponse += Instance_OnSaveResponse;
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
                // Any guards the lookup, so SingleOrDefault below never yields null for a missing
                // entry. If two responses share the Guid, SingleOrDefault throws, and the catch
                // logs it without completing Waiter.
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

        public bool IsDisposed => _isDisposed || base.IsDisposed;

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                _isDisposed = true;
                Instance.WebChequeMOperation.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.Error(e);
            }
        }
    }
}
