using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum TypeTaradodEnumType : short
    {
        /// <summary>  نوع تردد ورود  </summary>          
        [PersianName("ورود")]
        Vorod=3,

        /// <summary>  نوع تردد خروج  </summary>        
        [PersianName("خروج")]
        Khoroj = 4,

        /// <summary>  نوع تردد مرخصی  </summary>       
        [PersianName("مرخصی")]
        Vacation = 5,

        /// <summary>  ماموریت  </summary>
        [PersianName("ماموریت")]
        Mission = 7,

        /// <summary>  جمعه کاری  </summary>
        [PersianName("جمعه کاری")]
        HalioDayWork = 8,

        /// <summary>  تعطیل کاری  </summary>
        [PersianName("تعطیل کاری")]
        TatilWork = 28,

        /// <summary>  نوبت کاری  </summary>
        [PersianName("نوبت کاری")]
        ShiftWork = 9,

        /// <summary>  شب کاری  </summary>
        [PersianName("شب کاری")]
        NightWork =10,

        /// <summary>  استراحت  </summary>        
        [PersianName("استراحت")]
        Surcease = 11,

        /// <summary>  عادی  </summary>        
        [PersianName("عادی")]
        OnDuty = 12,

        /// <summary>  ورود  </summary>        
        [PersianName("ورود")]
        OffDuty = 13,

        /// <summary>  خروج  </summary>        
        [PersianName("خروج")]
        LunchIn = 14,

        /// <summary>  شروع نهار  </summary>      
        [PersianName("شروع نهار")]
        LunchOut = 15,

        /// <summary>  استراحت  </summary>      
        [PersianName("استراحت")]
        OTIn = 16,

        /// <summary>  تاخیر سرویس  </summary>
        [PersianName("تاخیر سرویس")]
        OTOut = 17,

        /// <summary>  سفارشی 1  </summary>      
        [PersianName("سفارشی 1")]
        TeaIn = 18,

        /// <summary>  سفارشی 2  </summary>     
        [PersianName("سفارشی 2")]
        TeaOut = 19,

        /// <summary>  ماموریت  </summary>      
        [PersianName("ماموریت")]
        PrayIn = 20,

        /// <summary>  مرخصی  </summary>        
        [PersianName("مرخصی")]
        PrayOut = 21,

        /// <summary>  ورود/ش شیفت  </summary>       
        [PersianName("ورود/ش شیفت")]
        TimeIn = 22,

        /// <summary>  خروج/پ شیفت  </summary>       
        [PersianName("خروج/پ شیفت")]
        TimeOut = 23,
       
        /// <summary>  شروع اضافه کاری  </summary>       
        [PersianName("شروع اضافه کاری")]
        JobIn = 24,

        /// <summary>  پایان اضافه کاری  </summary> 
        [PersianName("پایان اضافه کاری")]
        JobOut = 25,

        /// <summary>  شروع استراحت/بیرون رفتن  </summary>
        [PersianName("شروع استراحت/بیرون رفتن")]
        BreakOn = 26,
 
        [PersianName("پایان استراحت/رفتن به عقب")]
        BreakOff = 27,

        /// <summary>  نامشخص  </summary>       
        [PersianName("نامشخص")]
        None = 1,
    }
}
