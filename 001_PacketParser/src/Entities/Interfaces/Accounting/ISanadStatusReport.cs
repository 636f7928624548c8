/*
 * Per-Document setting with an int Id, Name, Description and int WarningMinutes and ErrorMinutes
 * values.
 */
namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ISanadStatusReport : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        int Id { get; set; }
        Document AsType { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        int WarningMinutes { get; set; }
        int ErrorMinutes { get; set; }
    }
}
