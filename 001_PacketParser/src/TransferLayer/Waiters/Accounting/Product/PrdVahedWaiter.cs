/*
 * Waits on Instance.WebPrdVahed.OnSaveResponse for the save response carrying EntityGuid and hands
 * it to Waiter.TrySetResult; other responses are ignored. The constructor subscribes and Dispose
 * unsubscribes. _isDisposed turns the second and later Dispose calls into no-ops, and the
 * disposing flag is forwarded to the base.
 */
using System.Linq;
using System.Threading;
using System;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using PacketParser.Entities;
using PacketParser.TransferLayer.Waiters.Accounting.Hesab;
using PacketParser.Entities.Interfaces;

namespace PacketParser.TransferLayer.Waiters.Accounting.Product
{
    public class PrdVahedWaiter : WaiterBase, INpDisposable
    {
        private bool _isDisposed = false;

        /// <summary>
        /// The Guid selects the response to wait for. The token and the timeout (300000 ms, or five
        /// minutes, by default) go unchanged to WaiterBase.
        /// </summary>
        public PrdVahedWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000) :
            base(context, guid, token, timeOutMiliSeconds, "PrdVahedWaiter")
        {
            try
            {
                Instance.WebPrdVahed.OnSaveResponse += Instance_OnSaveResponse;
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
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                {
                    // Reached only when Any found a match, so the value passed is that entry. A
                    // duplicate Guid in the batch makes this line throw instead, and the error is
                    // logged.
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

                _isDisposed = true;
                Instance.WebPrdVahed.OnSaveResponse -= Instance_OnSaveResponse;
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public bool IsDisposed => _isDisposed;
    }
}
