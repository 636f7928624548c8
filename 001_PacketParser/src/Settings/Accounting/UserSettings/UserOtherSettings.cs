using System;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserOtherSettings
    {
        /// <summary>
        /// تنظیم نمایش تاریخ
        /// </summary>
        [DefaultValue(true)]
        public bool PardakhtDisplayDate { get; set; } = true;
        /// <summary>
        /// تنظیم نمایش توضیحات
        /// </summary>
        public bool PardakhtDisplayDescription { get; set; }
        /// <summary>
        /// تنظیم نمایش حساب
        /// </summary>
        public bool PardakhtDisplayHesab { get; set; }
        /// <summary>
        /// تنظیم نمایش شماره
        /// </summary>
        public bool PardakhtDisplayNumber { get; set; }
        /// <summary>
        /// تنظیم نمایش مبلغ
        /// </summary>
        public bool PardakhtDisplayPrice { get; set; }
        /// <summary>
        /// تنظیم نمایش نام کاربر
        /// </summary>
        public bool PardakhtDisplayUser { get; set; }
        /// <summary>
        /// تنظیم نمایش تاریخ
        /// </summary>
        [DefaultValue(true)]
        public bool ReceptionDisplayDate { get; set; } = true;
        /// <summary>
        /// تنظیم نمایش توضیحات
        /// </summary>
        public bool ReceptionDisplayDescription { get; set; }
        /// <summary>
        /// تنظیم نمایش حساب
        /// </summary>
        public bool ReceptionDisplayHesab { get; set; }
        /// <summary>
        /// تنظیم نمایش شماره
        /// </summary>
        public bool ReceptionDisplayNumber { get; set; }
        /// <summary>
        /// تنظیم نمایش مبلغ
        /// </summary>
        public bool ReceptionDisplayPrice { get; set; }
        /// <summary>
        /// تنظیم نمایش نام کاربر
        /// </summary>
        public bool ReceptionDisplayUser { get; set; }

        public int ReceptionBesHTreeID { get; set; }

        public Guid ReceptionBesHTreeGuid { get; set; }

        public bool ReceptionDisplayHesabGroup { get; set; }

        public bool ReceptionDisplaySource { get; set; }

        /// <summary>
        /// تنظیم نمایش تاریخ
        /// </summary>
        [DefaultValue(true)]
        public bool SanadDisplayDate { get; set; } = true;
        /// <summary>
        /// تنظیم نمایش توضیحات
        /// </summary>
        public bool SanadDisplayDescription { get; set; }
        /// <summary>
        /// تنظیم نمایش شماره
        /// </summary>
        public bool SanadDisplayNumber { get; set; }
        /// <summary>
        /// تنظیم نمایش مبلغ
        /// </summary>
        public bool SanadDisplayPrice { get; set; }
        /// <summary>
        /// تنظیم نمایش نام کاربر
        /// </summary>
        public bool SanadDisplayUser { get; set; }

        /// <summary>
        /// تنظیم تقویم در کنار جستجوها
        /// </summary>
        [DefaultValue(true)]
        public bool ShowCalendar { get; set; } = true;

        /// <summary>
        /// تنظیم عقربه ساعت در کنار جستجوها
        /// </summary>
        [DefaultValue(true)]
        public bool AnalogClock { get; set; } = true;

        /// <summary>
        /// تنظیم نمایش کاربر جاری در کنار جستجوها
        /// </summary>
        [DefaultValue(true)]
        public bool ShowUser { get; set; } = true;

        /// <summary>
        /// تنظیم نمایش شماره مالی در فاکتورهای فرم مدل دو
        /// </summary>
        [DefaultValue(true)]
        public bool MAliYearTitle { get; set; } = true;
        /// <summary>
        /// تنظیم نمایش نوار وضعیت
        /// </summary>                
        [DefaultValue(true)]
        public bool ShowStatuseBar { get; set; } = true;
        /// <summary>
        /// بهره تسهیلات 
        /// </summary>
        [DefaultValue(3)]
        public double Bahre { get; set; } = 3;
        /// <summary>
        /// وام ضریب مجازی دریافت
        /// </summary>
        [DefaultValue(3)]
        public double VamZarib { get; set; } = 3;
        /// <summary>
        /// تصویر پس زمینه فاکتورهای فروش و ... که از نوع حسابداری هستند.
        /// </summary>
        public string BackGroungImage { get; set; } = "";
        [DefaultValue(true)]
        public bool FastAccessKeys { get; set; } = true;

        [DefaultValue(false)]
        public bool NPACCEnable { get; set; }

    }
}
