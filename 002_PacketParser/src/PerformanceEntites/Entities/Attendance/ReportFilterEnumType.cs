/*
 * Report kinds used for filtering, stored in a short, each with display text from PersianName.
 * Values skip 1 and 4 to 6, so those numbers match no member.
 */
using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum ReportFilterEnumType : short
    { 
        /// <summary>
        /// The display text here is the Latin word None, unlike the Persian texts of the other
        /// members.
        /// </summary>
        [PersianName("None")] 
        None = 0,
        /// <summary>
        /// This display text is only spaces, so RptTaradod shows as blank wherever the text is
        /// rendered.
        /// </summary>
        [PersianName("  ")] 
        RptTaradod = 2,

        [PersianName("گزارش ورود و خروج پرسنل")]
        RptEnterPerson = 3,

        [PersianName("گزارش تجمیع تردد")]
        RptPersonsOneMounth = 7,

        [PersianName("لیست پرسنل")]
        RptPerson = 8,
        
        [PersianName("گزارش تردد")]
        RptTaradodFull = 9,

        /// <summary>
        /// SodorFish and Issuingpayroll at 21 share this exact display text, so a lookup from text
        /// back to member cannot tell them apart.
        /// </summary>
        [PersianName("صدور فیش حقوقی")]
        SodorFish = 10,

        [PersianName("گزارش وضعیت پرسنل")]
        RptPersonsOneDay = 11,

        [PersianName("گزارش مرخصی روزانه")]
        MorakhasiDaily = 12,

        [PersianName("گزارش مرخصی ساعتی")]
        MorakhasiSaati = 13,

        [PersianName("لیست فیش های حقوقی")]
        FishList = 14,

        [PersianName("گزارش مرخصی")]
        RptMorakhasi = 15,
       
        [PersianName("لیست قرارداد ها")]
        ListGharardad = 16,

        [PersianName("گزارش لاگ عملکرد کاربران")]
        ListLogUser = 17,

        [PersianName("شیفت های قابل برنامه ریزی")]
        ShiftProgrammable = 18,

        [PersianName("گزارش تردد کلیه کارکنان")]
        RptAllTaradod = 19,

        [PersianName("لیست اسناد حسابداری")]
        RptSanadList = 20,

        [PersianName("صدور فیش حقوقی")]
        Issuingpayroll = 21,

        [PersianName("گزارش تردد شخص در باشگاه")]
        RptPackage = 22,

        [PersianName("تهیه لیست بیمه")]
        InsuranceList = 23,

        [PersianName("گزارش پیام های دستگاه حضور و غیاب")]
        RptNotify = 24,

        [PersianName("گزارش مرخصی ها")]
        RptVacations = 25,

        [PersianName("کپی قرارداد برای کارکنان از یک قرارداد نمونه")]
        CopyGharardadForPerson = 26,

        [PersianName("لیست پرسنل جهت تسویه حساب")]
        CheckoutPersonlist = 27
    }   
}
