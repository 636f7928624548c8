
/*
 * Identifies report and filter screens by short codes, each with a PersianName display string. The
 * codes are sparse, and 1, 4, 5 and 6 are unused.
 */
namespace PacketParser.Entities.Attendance
{
    public enum ReportFilterEnumType : short
    {
        [PersianName("None")]
        None = 0,
        /// <summary>
        /// RptTaradod is 2 and RptEnterPerson follows it as 3; the next explicit value then jumps
        /// to 7.
        /// </summary>
        [PersianName("  ")]
        RptTaradod = 2,
        [PersianName("گزارش ورود و خروج پرسنل")]
        RptEnterPerson,
        /// <summary>
        /// From RptPersonsOneMounth = 7 the count runs on: RptPerson is 8, SodorFish 10 and
        /// FishList 14. The explicit RptMorakhasi = 15 therefore continues the sequence without
        /// colliding.
        /// </summary>
        [PersianName("گزارش تجمیع تردد")]
        RptPersonsOneMounth = 7,
        [PersianName("لیست پرسنل")]
        RptPerson,
        [PersianName("گزارش تردد")]
        RptTaradodFull,
        [PersianName("صدور فیش حقوقی")]
        SodorFish,
        [PersianName("گزارش وضعیت پرسنل")]
        RptPersonsOneDay,
        [PersianName("گزارش مرخصی روزانه")]
        MorakhasiDaily,
        [PersianName("گزارش مرخصی ساعتی")]
        MorakhasiSaati,
        [PersianName("لیست فیش های حقوقی")]
        FishList,
        /// <summary>
        /// After 15 the count resumes, from ListGharardad at 16 up to ListGharardadForCalcVacation
        /// at 28. Issuingpayroll (21) shares its display text with SodorFish (10), so that text
        /// alone does not pick one member.
        /// </summary>
        [PersianName("گزارش مرخصی")]
        RptMorakhasi = 15,
        [PersianName("لیست قرارداد ها")]
        ListGharardad,
        [PersianName("گزارش لاگ عملکرد کاربران")]
        ListLogUser,
        [PersianName("شیفت های قابل برنامه ریزی")]
        ShiftProgrammable,
        [PersianName("گزارش تردد کلیه کارکنان")]
        RptAllTaradod,
        [PersianName("لیست اسناد حسابداری")]
        RptSanadList,
        [PersianName("صدور فیش حقوقی")]
        Issuingpayroll,
        [PersianName("گزارش تردد شخص در باشگاه")]
        RptPackage,
        [PersianName("تهیه لیست بیمه")]
        InsuranceList,
        [PersianName("گزارش پیام های دستگاه حضور و غیاب")]
        RptNotify,
        [PersianName("گزارش مرخصی ها")]
        RptVacations,
        [PersianName("کپی قرارداد برای کارکنان از یک قرارداد نمونه")]
        CopyGharardadForPerson,
        [PersianName("لیست پرسنل جهت تسویه حساب")]
        CheckoutPersonlist,
        [PersianName("لیست قرارداد ها**")]
        ListGharardadForCalcVacation,
    }
}
