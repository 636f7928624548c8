/*
 * Keys for extra customer fields, stored as a short and numbered 0 to 15 without gaps. None is
 * placed apart at 100, and each key carries a Persian label.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

  public enum CustomerMetaKey :short
    { 
        [PersianName("نحوه آشنایی")]
        MethodIfIntroduction =0,
        [PersianName("شماره حساب 1")]
        HesabNumber1 =1,
        [PersianName("شماره حساب 2")]
        HesabNumber2=2,
        [PersianName("شماره کارت 1")]
        CardNumber1=3,
        [PersianName("شماره کارت 2")]
        CardNumber2=4,
        [PersianName("آدرس 1")]
        Address1=5,
        [PersianName("آدرس 2")]
        Address2=6,
        [PersianName("آدرس ذخیره سازی آهنگ زنگ")]
        RingToneAddress=7,
        [PersianName("آدرس سایت")]
        SiteUrl=8,
        [PersianName("تاریخ تولد")]
        BirthDate=9,
        [PersianName("تاریخ اعتبار")]
        CreditDate=10,
        [PersianName("تاریخ 3")]
        Date3=11,
        [PersianName("تاریخ 4")]
        Date4=12,
        [PersianName("تاریخ 5")]
        Date5=13,
        [PersianName("دوره ویزیت")]
        VisitPeriod=14,
        [PersianName("طول دوره ویزیت")]
        VisitPeriodTerm=15,
        /// <summary>
        /// Because None is 100, default(CustomerMetaKey) is MethodIfIntroduction at 0, not None. An
        /// unset value of this type therefore reads as that key.
        /// </summary>
        [PersianName("None")]
        None=100
    }
