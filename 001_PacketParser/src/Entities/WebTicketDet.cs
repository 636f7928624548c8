/*
 * Holds one ticket message as a packet entity. Its two name methods turn a TicketDetActions number
 * into a name, or log the error and return "Error(n)" when that fails. DataReceived only checks
 * disposal, and the class raises no events.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// One message of a ticket: who wrote it to whom, when, and the next follow-up date.
    /// </summary>
    [Serializable]
    public class WebTicketDet : Serializable<WebTicketDet>, ITicketDet, IReceiver
    {
        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid MasterGuid { get; set; }

        public TicketTargetEnum SourceType { get; set; }

        public string Source { get; set; }

        public string SourceName { get; set; }

        public TicketTargetEnum DestinationType { get; set; }

        public string Destination { get; set; }

        public DateTime DateM { get; set; } = DateTime.Now;

        public string Desc { get; set; }

        public DateTime? NextDateM { get; set; }

        /// <summary>
        /// Computed from NextDateM and left out of XML and JSON, so it is never serialised. It is
        /// empty when no follow-up date is set.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public string NextDateSh => NextDateM.HasValue ? Calendar.MiladiToShamsi(NextDateM.Value) : "";

        public DateTime Modified { get; set; }

        /// <summary>
        /// A new message starts with Status true.
        /// </summary>
        public bool Status { get; set; } = true;

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // An action number with no named member gives its digits, because the cast does
                // not check the value.
                return ((TicketDetActions)action).ToString();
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
                return ((TicketDetActions)action).GetDisplay();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }

        /// <summary>
        /// No handler listens for ticket-detail packets, so a received packet is only checked.
        /// </summary>
        public Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Throws ObjectDisposedException once the object is disposed. Otherwise it returns an
            // already completed task, so awaiting it does not wait.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return Task.CompletedTask;
        }
    }
}
