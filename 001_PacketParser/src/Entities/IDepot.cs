/*
 * Named record contract with a Description and a Manfi flag on top of the shared identity,
 * modified and status interfaces.
 */
namespace PacketParser.Entities
{
    public interface IDepot : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid
    {
        string Description { get; set; }

        bool Manfi { get; set; }

        string Name { get; set; }
    }
}
