/*
 * Contract for a grouped record that holds a decimal Sum alongside an integer Count.
 */
namespace PacketParser.Entities.Interfaces.Accounting.Aghsat
{
    public interface IAghsatM_Group : IHasGuid,IHasModified, IHasStatus, IHasJustGuid
    {
        decimal Sum { get; set; }
        int Count { get; set; }
    }
}
