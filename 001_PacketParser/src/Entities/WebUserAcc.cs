/*
 * Holds a user's access profile as a packet entity and handles packets in the same way as
 * WebCallingLog. DataReceived raises OnSaveResponse for the SaveResponse action of UserAccActions
 * inside a JaegerMonitor scope, rethrows cancellation and logs other failures. Dispose clears the
 * event before the base class disposes.
 */
using PacketParser.Access;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    /// <summary>
    /// A user's access profile: the access levels and the default visitor, cash box and banks.
    /// </summary>
    [Serializable]
    public class WebUserAcc : Serializable<WebUserAcc>, IUserAcc, IReceiver
    {
        /// <summary>
        /// Raised only from DataReceived for SaveResponse, and cleared in Dispose.
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public short Id { get; set; }

        public Guid Guid { get; set; } = Guid.NewGuid();

        public string Name { get; set; }

        public string Description { get; set; }

        public AccessLevel UserAccess { get; set; }

        /// <summary>
        /// Each entry is a pair of DateTime values. There is no default, so the list is null until
        /// it is assigned.
        /// </summary>
        public List<Tuple<DateTime, DateTime>> UserTime { get; set; }

        public int VisitorId { get; set; }

        public int SandoghId { get; set; }

        /// <summary>
        /// The four bank ids are separate fields rather than a list, and each is 0 when unset.
        /// </summary>
        public int BankId1 { get; set; }

        public int BankId2 { get; set; }

        public int BankId3 { get; set; }

        public int BankId4 { get; set; }

        public DateTime Modified { get; set; }

        public bool Status { get; set; } = true;

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting does not check the value, so an unknown action number is returned as its
                // digits.
                return ((UserAccActions)action).ToString();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                return ((UserAccActions)action).GetDisplay();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }

        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Refuses packets once Dispose has run and OnSaveResponse has been cleared.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (new JaegerMonitor())
            {
                try
                {
                    switch ((UserAccActions)pack.PacketActions)
                    {
                        case UserAccActions.SaveResponse:
                            {
                                var e = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                // Awaited with the connection's cancellation token, so
                                // cancellation surfaces as OperationCanceledException.
                                await Utilities.RaiseEvent(OnSaveResponse, this, e, connection.cancellationToken);
                            }
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Rethrown so the caller sees the cancellation instead of a logged error.
                    throw;
                }
                catch (Exception e)
                {
                    // Any other failure is only logged, and DataReceived completes normally.
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        public override void Dispose(bool disposing)
        {
            try
            {
                // Returns from the whole method, so base.Dispose runs only on the first call.
                if (IsDisposed)
                    return;

                OnSaveResponse = null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            // Outside the try, so the base class still disposes if clearing the event threw.
            base.Dispose(disposing);
        }
    }
}
