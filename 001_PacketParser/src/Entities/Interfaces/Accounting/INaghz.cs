/*
 * Contract for a record pairing a Message string with a short Count.
 */
namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface INaghz : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Message { get; set; }
        short Count { get; set; }
    }
}
