/*
 * Data source kinds, with None = 0 as the unset default.
 */
namespace PacketParser.Entities
{
    public enum TypeSource : short
    {
        None = 0,
        Api = 1,
        DataBase = 2,
        File = 3
    }
}
