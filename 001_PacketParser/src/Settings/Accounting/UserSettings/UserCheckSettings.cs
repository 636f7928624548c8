using System.ComponentModel;

namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserCheckSettings
    {
        /// <summary>
        /// موجودی دسته چک کمتر از صفر تنظیمی  فعال باشد
        /// </summary>        
        public bool CanPardakhtOutOfDasteCheck { get; set; }
        public bool CheckBedehiTalabStartEnable { get; set; }
        [DefaultValue(true)]        
        public bool DisplayONLoad { get; set; } = true;
        [DefaultValue(30)]
        public int DaysCount { get; set; } = 30;
        [DefaultValue(true)]
        public bool DontDisplayIfEmpty { get; set; } = true;
        /// <summary>
        /// تنظیم چاپ فرم واگذاری
        /// </summary>
        [DefaultValue(true)]
        public bool PrintVagozari { get; set; } = true;
        /// <summary>
        /// گرد کردن قسطهای محاسباتی چک
        /// </summary>
        [DefaultValue(true)]
        public bool AghsatM_Round { get; set; } = true;
        /// <summary>
        /// چک پذیرش قسط خودکار ایجاد شود
        /// </summary>
        public bool AghsatM_Reception { get; set; }
        /// <summary>
        /// چک سند قسط خودکار ایجاد شود
        /// </summary>
        public bool AghsatM_Sanad { get; set; }
        /// <summary>
        /// نام گیرنده چک
        /// </summary>
        public string DarVajhe { get; set; } = "";
    }
}
