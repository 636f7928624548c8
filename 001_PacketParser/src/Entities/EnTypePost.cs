/*
 * Short-backed post attachment kind: None (0, the default), Image (1) or WebPage (2), each with a
 * Persian display name.
 */
namespace PacketParser.Entities
{
    public enum EnTypePost : short
    {
        [PersianNameAttribute.PersianName("هیچکدام")]
        None,
        [PersianNameAttribute.PersianName("تصویر")]
        Image,
        [PersianNameAttribute.PersianName("صفحه وب")]
        WebPage
    }
}
