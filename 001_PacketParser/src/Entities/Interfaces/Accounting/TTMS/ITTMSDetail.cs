/*
 * Detail row under a master record that links to one document through AsGuid and AsType.
 */
namespace PacketParser.Entities.Interfaces.Accounting.TTMS
{
    public interface ITTMSDetail : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasMasterGuid
    {
        System.Guid AsGuid { get; set; }
        Document AsType { get; set; }
        string Description { get; set; }
    }
}
