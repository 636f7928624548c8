using PacketParser.Entities;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserPrintSettings
    {
        /// <summary>
        /// ENPrintType
        /// </summary>
        [DefaultValue(ENPrintType.AllA4Printers)]        
        public ENPrintType PrinterType { get; set; }
        /// <summary>
        /// فاکتور فروش با پیش نمایش         
        /// </summary>
        [DefaultValue(false)]
        public bool ShowPreview { get; set; }

        /// <summary>
        /// تنظیم چاپ مستقیم فاکتور فروش
        /// </summary>
        [DefaultValue(true)]
        public bool IsPrintEnable { get; set; } = true;

        /// <summary>
        /// نمایش طراحی فاکتور فروش
        /// </summary>
        [DefaultValue(false)]
        public bool ShowDesign { get; set; }

        /// <summary>
        /// تعداد نسخه چاپ فاکتور فروش
        /// </summary>
        [DefaultValue(1)]
        public int OrderSellCountPrint { get; set; } = 1;

        /// <summary>
        /// تعداد نسخه چاپ رسید دریافتی
        /// </summary>
        [DefaultValue(1)]
        public int ReceptionCountPrint { get; set; } = 1;

        /// <summary>
        /// قبل از چاپ یک سئوال می پرسد ایا می خواید چاپ شه         
        /// </summary>
        [DefaultValue(true)]
        public bool AskWouldYouLikeToPrint { get; set; } = true;

        /// <summary>
        /// نمایش دکمه چاپ فاکتور فروش
        /// </summary>
        [DefaultValue(ENFRMPrint.DisplayForAll)]
        public ENFRMPrint FRMPrint { get; set; } = ENFRMPrint.DisplayForAll;

        /// <summary>
        /// چاپ بعد از اضافه کردن رسید
        /// </summary>
        [DefaultValue(false)]
        public bool AutoPrintAfterAdd { get; set; }
        /// <summary>
        /// چاپ بعد از ویرایش 
        /// </summary>
        public bool AutoPrintAfterUpdate { get; set; }

        /// <summary>
        /// چاپ چک اقساط هنگام چاپ رسید دریافتی
        /// </summary>
        [DefaultValue(false)]        
        public bool PrintCheckAghsat { get; set; }

        /// <summary>
        /// فونت قسمت سر صفحه فاکتور های فروش و پیشفاکتورها
        /// </summary>
        public string HeadFont { get; set; }
        /// <summary>
        /// فونت قسمت بدنه فاکتور های فروش و پیشفاکتورها        
        /// </summary>
        public string BodyFont { get; set; }
        /// <summary>
        /// طرح فاکتور های فروش، برگشت از فروش و پیشفاکتورها 
        /// </summary>
        public string FactorType { get; set; }

        /// <summary>
        /// عرض قابل چاپ در روی فاکتورهای مدل 2
        /// </summary>
        [DefaultValue((short)360)]
        public short PrintWidth { get; set; } = 360;

        /// <summary>
        /// گزینه های چاپ بهپرداخت در فاکتورها فعال باشند یا خیر
        /// </summary>
        [DefaultValue(false)]
        public bool IsBehpardakhtPrintEnable { get; set; }
    }
}
