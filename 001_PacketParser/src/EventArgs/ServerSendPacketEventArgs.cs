using PacketParser.Entities;
using System.Collections.Concurrent;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// This data will be passed to the event handler seen as Sender
    /// </summary>
    public class ServerSendPacketEventArgs
    {
        public ServerSendPacketEventArgs(Packet packet, Priority sendPriority, string connectionUniqueId)
        {
            ConnectionUniqueId = connectionUniqueId;
            SendPriority = sendPriority;
            Packet = packet;
        }

        public ServerSendPacketEventArgs()
        {
        }

        public Packet Packet { get; set; }
        public Priority SendPriority { get; set; }
        public string ConnectionUniqueId { get; set; }
    }
}
