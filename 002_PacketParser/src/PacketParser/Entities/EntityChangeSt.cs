/*
 * Change states are short values, None 0, New 1, Edited 2 and Deleted 3, each with a Persian
 * label.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EntityChangeSt:short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("جدید")]
        New = 1,
        [PersianName("ویرایش شده")]
        Edited = 2,
        [PersianName("حذف شده")]
        Deleted = 3
    }
}
