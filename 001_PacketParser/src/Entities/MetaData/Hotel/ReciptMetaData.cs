/*
 * Declares ReciptMetaData, an empty class with no members.
 */
using PacketParser.Entities.Department;

namespace PacketParser.Entities.MetaData.Hotel
{
    public class ReciptMetaData
    {
    }
}
