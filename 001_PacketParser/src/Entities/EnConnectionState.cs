/*
 * Connection states backed by byte; default(EnConnectionState) is Connecting, the zero member.
 */
namespace PacketParser.Entities
{
    public enum EnConnectionState : byte {   
        Connecting = 0,
        Connected = 1,
        Disconnected = 2,
    }
}
