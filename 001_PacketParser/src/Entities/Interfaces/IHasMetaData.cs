/*
 * Settable MetaData string. Its format is not fixed by this contract.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface IHasMetaData
    {
        string MetaData { get; set; }
    }
}
