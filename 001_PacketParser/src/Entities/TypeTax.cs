
/*
 * A three-state setting in which 0 means not yet set, Disable is 1 and Enable is 2.
 */
namespace PacketParser.Entities
{
    public enum TypeTax : short
    {
        [PersianName("تعیین نشده")]
        None = 0,

        [PersianName("غیرفعال")]
        Disable,
        [PersianName("فعال")]
        Enable,
    }
}
