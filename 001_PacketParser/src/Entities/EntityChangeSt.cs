/*
 * Short-backed change state of a record: None 0 (the default), New 1, Edited 2, Deleted 3, each
 * with a Persian display name.
 */
namespace PacketParser.Entities
{
    public enum EntityChangeSt : short
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        None,

        [PersianNameAttribute.PersianName("جدید")]
        New,

        [PersianNameAttribute.PersianName("ویرایش شده")]
        Edited,

        [PersianNameAttribute.PersianName("حذف شده")]
        Deleted
    }
}
