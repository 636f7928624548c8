/*
 * Uses the same numbering as the presence levels, None through Level5 with values 0 to 5. Here,
 * though, the display texts write the level as a digit rather than a word, so the shown labels
 * differ between the two enums.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum TypeSefareshgir
    {
        /// <summary>هیچ</summary>
        [PersianName("-")]
        None = 00,
        /// <summary>سطح یک</summary>
        [PersianName("سطح1")]
        Level1 = 01,
        /// <summary>سطح دو</summary>
        [PersianName("سطح2")]
        Level2 = 02,
        /// <summary>سطح سه</summary>
        [PersianName("سطح3")]
        Level3 = 03,
        /// <summary>سطح چهار</summary>
        [PersianName("سطح4")]
        Level4 = 04,
        /// <summary>سطح پنج</summary>
        [PersianName("سطح5")]
        Level5 = 05,
    }
}
