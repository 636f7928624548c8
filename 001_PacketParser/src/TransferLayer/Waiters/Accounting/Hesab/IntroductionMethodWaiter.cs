/*
 * Waits for the WebIntroductionMethod save event to report the response for one entity Guid. The
 * constructor subscribes a handler after WaiterBase has set up Instance and EntityGuid, and the
 * handler completes Waiter with the matching response from each batch. Dispose() forwards to
 * Dispose(bool), which unsubscribes and then calls the parameterless base Dispose, guarded by this
 * class's own flag.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.EventArgs;

namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class IntroductionMethodWaiter : WaiterBase, INpDisposable
    {
        public IntroductionMethodWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000) : base(context, guid, token, timeOutMiliSeconds, $"{nameof(IntroductionMethodWaiter)}")
        {
            try
            {
                // Subscribe save event
                Instance.WebIntroductionMethod.OnSaveResponse += Instance_OnSaveResponse;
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

        private bool _isDisposed = false;
        /// <summary>
        /// The disposing argument is not read, so both paths do the same cleanup. Errors here go to
        /// StartLog rather than Error.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)
                {

                    return;
                }

                _isDisposed = true;
                // Unsubscribe save event
               Instance.WebIntroductionMethod.OnSaveResponse -= Instance_OnSaveResponse;
                // Call base method
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
            }

        }

        /// <summary>
        /// Reflects only this class's flag, not WaiterBase's state.
        /// </summary>
        public bool IsDisposed => _isDisposed;
    }
}
