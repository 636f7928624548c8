/*
 * The twelve Persian calendar months as zero-based short values, Farvadin 0 to Esfand 11, each
 * labelled with its Persian name. The month number is the value plus one, so Mehr (6) is the
 * seventh month and Esfand (11) the twelfth.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPersianMonth : short
    {
        [PersianName("فروردین")]
        Farvadin = 0,

        [PersianName("اردیبهشت")]
        Ordibehesht = 1,

        [PersianName("خرداد")]
        Khordad = 2,

        [PersianName("تیر")]
        Tir = 3,

        [PersianName("مرداد")]
        Mordad = 4,

        [PersianName("شهریور")]
        Shahrivar = 5,

        [PersianName("مهر")]
        Mehr = 6,

        [PersianName("آبان")]
        Aban = 7,

        [PersianName("آذر")]
        Azar = 8,

        [PersianName("دی")]
        Dey = 9,

        [PersianName("بهمن")]
        Bahman = 10,

        [PersianName("اسفند")]
        Esfand = 11,
    }
}
