/*
 * Lists short-valued kinds from None = 0 to Poss = 7, each with a PersianName display label. The
 * using directive brings PersianNameAttribute into scope for them.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum KhazaneType : short
    {
        [PersianName("تعیین نشده")]
        None = 0,
        [PersianName("نقدی")]
        Naghd = 1,
        [PersianName("حواله")]
        Havale = 2,
        [PersianName("چک مشتری")]
        ChequeM = 3,
        [PersianName("چک شخصی")]
        ChequeSh = 4,
        [PersianName("انتقال بدهکاری")]
        EnteghalBed = 5,
        [PersianName("انتقال بستانکاری")]
        EnteghalBes = 6,
        [PersianName("کارتخوان")]
        Poss = 7
    }
}
