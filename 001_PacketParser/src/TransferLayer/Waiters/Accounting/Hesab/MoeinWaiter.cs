/*
 * Waits for the Moein save response belonging to one entity Guid. The constructor subscribes
 * through the context argument's WebMoein.OnSaveResponse, and the handler completes Waiter with
 * the matching response. Dispose unsubscribes via Instance.WebMoein and then disposes the base.
 */
using System.Linq;
using System.Threading;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;


namespace PacketParser.TransferLayer.Waiters.Accounting.Hesab
{
    public class MoeinWaiter : WaiterBase, INpDisposable
    {
        private bool _isDisposed;



        #region constructors
        /// <inheritdoc />
        public MoeinWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000)
            : base(context, guid, token, timeOutMiliSeconds, "MoeinWaiter")
        {
            try
            {
                // Subscription errors are logged, so construction does not fail from here, but the
                // waiter may never be signalled.
                context.WebMoein.OnSaveResponse += Instance_OnSaveResponse;
            }

            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }



        #endregion

        #region publich method


        private async Task Instance_OnSaveResponse(object sender, SaveResponseEventArgs e)
        {
            try
            {
                if (e.SaveResponses.Any(x => x.Guid == EntityGuid))
                {
                    // First takes the earliest match, so a batch listing EntityGuid twice
                    // completes Waiter with the first entry instead of throwing.
                    Waiter.TrySetResult(e.SaveResponses.First(x => x.Guid == EntityGuid));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        /// <summary>
        /// Counts as disposed when either this class or the base has been disposed.
        /// </summary>
        public bool IsDisposed => _isDisposed || base.IsDisposed;

        /// <inheritdoc />
        public override void Dispose()
        {
            try
            {
                // This is also true after base disposal alone, in which case the unsubscribe below
                // is skipped.
                if (IsDisposed)

                {
                    return;
                }

                _isDisposed = true;

                Instance.WebMoein.OnSaveResponse -= Instance_OnSaveResponse;

                base.Dispose();
            }

            catch (Exception ex)
            {
                WebErrorLog.Instance.Error(ex);
            }
        }

        #endregion
    }
}
