/*
 * Daily attendance statuses stored in a short with Persian display names. They cover complete and
 * incomplete entry and exit, absence, leave, holidays, missions, lateness and leaving work. The
 * type lives in namespace PacketParser.Attendance although its folder is under PerformanceEntites,
 * so code using it must import that namespace.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Attendance
{
    public enum StatuseTaradodEnumType : short
    {
        [PersianName("هیچ کدام")]
        None = 0, //نداشته 
        [PersianName("ورود و خروج کامل")]
        VOKHKamel = 1,  //کامل
        [PersianName("ورود و خروج ناقص")]
        VOKHNaghes = 2, // ناقص
        [PersianName("غیبت")]
        Gheybat = 3, // غیبت
        [PersianName("عدم قرارداد")]
        AdamGharardad = 4, //عدم قرارداد 
        [PersianName("مرخصی روزانه")]
        Morakhsi = 5, //مرخصی روزانه
        [PersianName("تعطیل رسمی")]
        TatilRasmi = 6, //تعطیل رسم
        [PersianName("تعطیل")]
        Tatil = 7, //تعطیل
        [PersianName("عدم شیفت")]
        AdamShift = 8, // عدم شیفت
        [PersianName("مرخص ساعتی")]
        MorakhasiSaati = 9, // مرخص ساعتی
        /// <summary>
        /// No member has the value 10, so 10 converts to an unnamed value.
        /// </summary>
        [PersianName("استراحت")]
        Surcease= 11, // استراحت
        [PersianName("تعطیل رسمی و غیبت")]
        TatilRasmiAndGheybat = 12, //تعطیل رسمی و غیبت
        [PersianName("تعطیل و غیبت")]
        TatilAndGheybat = 13, // تعطیل و غیبت
        [PersianName("ماموریت روزانه")]
        Mission = 14, //ماوریت روزانه
        [PersianName("تعجیل در خروج")]
        ExitHurry = 15, 
        [PersianName("تاخیر در ورود")]
        ArrivalDelay = 16,
        [PersianName("ماموریت ساعتی")]
        HourlyMission = 17,  //ماوریت ساعتی
        /// <summary>
        /// LeavingWork at 18 combines with the two holiday kinds in 19 and 20, the same way absence
        /// does in 12 and 13.
        /// </summary>
        [PersianName("ترک کار")]
        LeavingWork = 18,
        [PersianName("تعطیل رسمی و ترک کار")]	
        TatilRasmiAndLeavingWork = 19,
        [PersianName("تعطیل و ترک کار")]
        TatilAndLeavingWork = 20
    }
}
