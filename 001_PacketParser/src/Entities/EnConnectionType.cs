/*
 * Chooses classic SignalR (0) or SignalR Core (1), so a zero-initialized value selects classic.
 */
namespace PacketParser.Entities
{   public enum EnConnectionType
    {
        SignalRClassic = 0,
       
        SignalRCore = 1,
    }

}
