using System.Threading.Tasks;

namespace PacketParser
{
    /// <summary>
    /// A channel that can put a packet on the wire for one connection; used by
    /// <see cref="PacketDeliveryManager"/> to (re)send a packet until it is confirmed.
    /// </summary>
    public interface ISender
    {
        Task SendData(Packet packet, string connectionUniqueId);
    }
}
