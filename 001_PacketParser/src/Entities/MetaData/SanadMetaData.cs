/*
 * Declares SanadMetaData, an empty class with no members.
 */
namespace PacketParser.Entities.MetaData
{
    public class SanadMetaData
    {
    }
}
