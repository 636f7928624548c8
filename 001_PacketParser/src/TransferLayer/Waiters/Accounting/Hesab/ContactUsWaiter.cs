/*
 * Completes a pending wait when the contact-us save response for one entity Guid arrives. The
 * constructor attaches a handler to Instance.WebContactUs.OnSaveResponse. The handler hands the
 * matching response to Waiter. Dispose detaches the handler and then disposes the base.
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
    public class ContactUsWaiter : WaiterBase, INpDisposable
    {
        private bool _isDisposed;



        #region constructors
        /// <inheritdoc />
        public ContactUsWaiter(WebContextHolder context, Guid guid, CancellationToken token, int timeOutMiliSeconds = 300000)
            : base(context, guid, token, timeOutMiliSeconds, "ContactUsWaiter")
        {
            try
            {
                // A failure here is only logged, so the waiter is still built, but this handler
                // never receives responses.
                Instance.WebContactUs.OnSaveResponse += Instance_OnSaveResponse;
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
                    // With responses for Guids A and B and EntityGuid B, the B response is passed
                    // on. Two B entries make SingleOrDefault throw, and the catch below logs that.
                    Waiter.TrySetResult(e.SaveResponses.SingleOrDefault(x => x.Guid == EntityGuid));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            Dispose(true);
        }

        /// <inheritdoc />
        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)

                {
                    return;
                }


                // Set before unsubscribing so that repeat calls, or any re-entry during base
                // disposal, return without unsubscribing twice.
                _isDisposed = true;
                Instance.WebContactUs.OnSaveResponse -= Instance_OnSaveResponse;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public bool IsDisposed => _isDisposed;
        #endregion


    }
}
