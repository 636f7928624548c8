/*
 * Holds one logged phone call as a packet entity and reacts to packets about it. DataReceived
 * checks that the object is not disposed. Then, inside a JaegerMonitor scope, it turns a
 * SaveResponse action into SaveResponseEventArgs and raises OnSaveResponse with the connection's
 * cancellation token, ignoring every other action. Cancellation reaches the caller; any other
 * exception is logged and swallowed. Dispose drops the event's subscribers before the base class
 * disposes.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Crm;
using PacketParser.EventArgs;
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// One logged phone call: the caller and dialed numbers, when it was picked up and hung up,
    /// and its notification status.
    /// </summary>
    [Serializable]
    public class WebCallingLog : Serializable<WebCallingLog>, ICallingLog, IReceiver
    {
        /// <summary>
        /// Raised only for the SaveResponse action in DataReceived, and set to null in Dispose so
        /// the object stops holding references to its subscribers.
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// Each new instance gets its own Guid unless a value is assigned later.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime Modified { get; set; }

        public Guid? TicketGuid { get; set; }

        public string CallerIdNumber { get; set; }

        public short Rings { get; set; }

        public string DialedNumber { get; set; }

        public DateTime? PickUpDateM { get; set; }

        public DateTime? HangUpDateM { get; set; }

        /// <summary>
        /// Defaults to the local time at which the object was created, not UTC.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;

        public Guid? CoGuid { get; set; }

        public Guid? ExGuid { get; set; }

        public EnumNotification Status { get; set; }

        /// <summary>
        /// A call log is never marked deleted; Status above is the call's notification state.
        /// </summary>
        bool IHasStatus.Status => true;

        public bool IsIncoming { get; set; }

        public bool IsCompleteCall { get; set; }

        public string Description { get; set; }

        public int Version { get; set; }

        /// <summary>
        /// The caller's number without its prefix, as WebTafsilNumbers computes it.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public long CalcedNumber => new WebTafsilNumbers(CallerIdNumber ?? "").CalcedNumber;

        /// <summary>
        /// Casting a short to the enum does not check the value, so a number with no named member
        /// comes back as its digits. If anything throws, the error is logged and "Error(n)" is
        /// returned, for example "Error(7)".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                return ((CallingLogActions)action).ToString();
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
                return ((CallingLogActions)action).GetDisplay();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }

        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Stops a disposed object, whose event subscribers Dispose has already cleared, from
            // handling further packets.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (new JaegerMonitor())
            {
                try
                {
                    switch ((CallingLogActions)pack.PacketActions)
                    {
                        case CallingLogActions.SaveResponse:
                            {
                                var e = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                // Awaited, so DataReceived finishes only when the task from
                                // RaiseEvent does.
                                await Utilities.RaiseEvent(OnSaveResponse, this, e, connection.cancellationToken);
                            }
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown, so the caller sees that the connection was
                    // cancelled rather than having it logged as an error.
                    throw;
                }
                catch (Exception e)
                {
                    // Every other failure is logged and not rethrown, so one bad packet does not
                    // fail the caller.
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        public override void Dispose(bool disposing)
        {
            try
            {
                // The return exits the whole method, so a second Dispose does not call
                // base.Dispose again.
                if (IsDisposed)
                    return;

                OnSaveResponse = null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            // Outside the try, so it still runs after clearing the event threw.
            base.Dispose(disposing);
        }
    }
}
