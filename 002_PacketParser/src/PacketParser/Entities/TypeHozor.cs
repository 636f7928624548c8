/*
 * Grades presence from None to Level5, with Persian display names. The leading zeros in 00 to 05
 * are ordinary decimal literals, so Level3 is simply 3. None, shown as a dash, is the default.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum TypeHozor
    {
        /// <summary>هیچ</summary>
        [PersianName("-")]
        None = 00,
        /// <summary>سطح یک</summary>
        [PersianName("سطح یک")]
        Level1 = 01,
        /// <summary>سطح دو</summary>
        [PersianName("سطح دو")]
        Level2 = 02,
        /// <summary>سطح سه</summary>
        [PersianName("سطح سه")]
        Level3 = 03,
        /// <summary>سطح چهار</summary>
        [PersianName("سطح چهار")]
        Level4 = 04,
        /// <summary>سطح پنج</summary>
        [PersianName("سطح پنج")]
        Level5 = 05,
    }
}
