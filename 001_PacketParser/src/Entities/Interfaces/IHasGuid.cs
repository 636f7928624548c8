namespace PacketParser.Entities.Interfaces
{
    // The files name IHasGuid both under PacketParser.Entities (002's IHasGuid.cs) and beside its
    // siblings IHasJustGuid and IHasModified here: this name is the same contract.
    public interface IHasGuid : PacketParser.Entities.IHasGuid
    {
    }
}
