/*
 * Named record contract that also carries a ServerStatusForClient value alongside the shared
 * identity, modified and status interfaces.
 */
namespace PacketParser.Entities {
    public interface ICusTitle : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        string Name { get; set; }


        ServerStatusForClient ServerStatus { get; set; }
    }
}
