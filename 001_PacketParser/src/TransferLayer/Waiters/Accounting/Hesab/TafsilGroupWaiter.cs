/*
 * Waits for the save response of one entity Guid on the WebTafsilGroup channel. The base
 * constructor subscribes to delivery read responses and starts the auto-dispose timer first; this
 * constructor then adds the save handler. A matching response completes the shared Waiter. Dispose
 * detaches the handler before delegating to the base class.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class TafsilGroupWaiter : WaiterBase
    {
        private bool _isDisposed = false;

        public TafsilGroupWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000) : base(context, guid, token, timeOutMiliSeconds, nameof(TafsilGroupWaiter))
        {
            try
            {
                Instance.WebTafsilGroup.OnSaveResponse += Instance_OnSaveResponse;
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
            }
        }

        private async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                {
                    // Any has already confirmed a match, so this is non-null unless the Guid
                    // repeats, in which case SingleOrDefault throws and the error is logged.
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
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
                if (_isDisposed)
                    return;

                // The flag is set first so that a repeated Dispose call returns early.
                _isDisposed = true;

                // This must run before base.Dispose, which sets Instance to null.
                Instance.WebTafsilGroup.OnSaveResponse -= Instance_OnSaveResponse;

                base.Dispose(disposing);
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
            }
        }

        public bool IsDisposed { get { return _isDisposed; } }

    }
}
