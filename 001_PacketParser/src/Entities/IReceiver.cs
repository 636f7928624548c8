/*
 * Internal contract for handling an incoming Packet on a connection and turning short action codes
 * into names.
 */
using System.Threading.Tasks;
namespace PacketParser.Entities
{
    internal interface IReceiver
    {
        Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection);
        string GetPacketActionName(short action);
        string GetPacketActionEnumName(short action);
    }
}
