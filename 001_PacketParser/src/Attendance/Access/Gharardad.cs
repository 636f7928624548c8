/*
 * Gharardad flags, true by default. SetAccessLevels clears GharardadEstekhdami and
 * GharardadCURDMazayaKosorat only when the level is exactly Level1, and clears GharardadHaghs for
 * levels at or below Level4. The remaining flags change only through ApllyAndTwoClass.
 */
using PersianNameAttribute;
using System.ComponentModel;
using PacketParser.Entities.Attendance;


namespace PacketParser.Attendance.Access
{
    public class Gharardad
    {
        [PersianName("قرارداد کاری")]
        [AttHelpURL("New_Item42.htm")]
        [DefaultValue(true)]
        public bool GharardadMain { get; set; } = true;
        [PersianName("افزدون قرارداد جدید")]
        [DefaultValue(true)]
        public bool GharardadInsert { get; set; } = true;


        [PersianName("حذف یک قرارداد")]
        [DefaultValue(true)]
        public bool GharardadDelete { get; set; } = true;


        [PersianName("ویرایش یک قرارداد")]
        [DefaultValue(true)]
        public bool GharardadUpdate { get; set; } = true;


        [PersianName("چاپ لیست قراردادها")]
        [DefaultValue(true)]
        public bool GharardadPrintKol { get; set; } = true;


        [PersianName("چاپ قرارداد")]
        [DefaultValue(true)]
        public bool GharardadPrint { get; set; } = true;

        /// <summary>
        /// Cleared only when the level equals Level1.
        /// </summary>
        [PersianName("ثبت اطلاعات استخدامی کارکنان ")]
        [DefaultValue(true)]
        public bool GharardadEstekhdami { get; set; } = true;

        /// <summary>
        /// Cleared only when the level equals Level1, together with GharardadEstekhdami.
        /// </summary>
        [PersianName("ثبت انواع مزایا و کسورات در قرارداد کاری ")]
        [DefaultValue(true)]
        public bool GharardadCURDMazayaKosorat { get; set; } = true;

        /// <summary>
        /// Cleared for levels at or below Level4, so it is off for every level from Level1 through
        /// Level4.
        /// </summary>
        [PersianName("امکان ثبت پایه سنوات، حق مسکن، حق اولاد و حق خواروبار ")]
        [DefaultValue(true)]
        public bool GharardadHaghs { get; set; } = true;
    }
}
