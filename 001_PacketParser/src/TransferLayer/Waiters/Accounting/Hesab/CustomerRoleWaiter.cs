/*
 * Waits for the save response whose Guid matches EntityGuid on the customer-role source. The
 * constructor attaches a handler to Instance.CustomerRole.OnSaveResponse, the handler passes the
 * match to Waiter.TrySetResult, and Dispose detaches the handler before disposing the base.
 * Instance, Waiter and EntityGuid come from WaiterBase.
 */
using System.Linq;
using System.Threading;
using System;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class CustomerRoleWaiter : WaiterBase, INpDisposable
    {
        private bool _isDisposed = false;
        public CustomerRoleWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000) : 
            base(context, guid, token, timeOutMiliSeconds, "CustomerRoleWaiter")
        {
            try
            {
                Instance.CustomerRole.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        private async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                // Any skips batches that lack this Guid. SingleOrDefault then throws if two
                // entries share the Guid; the exception is logged and Waiter stays unset.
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

                // The flag is set before unsubscribing, so if the lines below throw, later calls
                // still return early.
                _isDisposed = true;

                Instance.CustomerRole.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        /// <summary>
        /// True after the first Dispose call, even if that call threw.
        /// </summary>
        public bool IsDisposed => _isDisposed;
    }
}
