/*
 * Holds one ticket part as a packet entity. ParentGuid and Index are plain values that the class
 * does not check. The name methods map TicketPartActions numbers to text and fall back to
 * "Error(n)" after logging. DataReceived does nothing beyond the disposal check.
 */
using System;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    /// <summary>
    /// A part (section) of the ticket system that tickets are filed under.
    /// </summary>
    [Serializable]
    public class WebTicketPart : Serializable<WebTicketPart>, ITicketPart, IReceiver
    {
        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid ParentGuid { get; set; }

        public string Name { get; set; }

        public string Desc { get; set; }

        public short Index { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// A new part starts with Status true.
        /// </summary>
        public bool Status { get; set; } = true;

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // The cast accepts any short, so a number with no named member is returned as its
                // digits.
                return ((TicketPartActions)action).ToString();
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
                return ((TicketPartActions)action).GetDisplay();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return string.Format("Error({0})", action);
            }
        }

        /// <summary>
        /// No handler listens for ticket-part packets, so a received packet is only checked.
        /// </summary>
        public Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return Task.CompletedTask;
        }
    }
}
