/*
 * Holds one boolean flag per tool or utility command, each independent, set to true and tagged
 * with a matching DefaultValue and a Persian display label. Because every flag starts true, an
 * instance built with no further setup allows every tool, including changing the admin password
 * and moving to a new fiscal year.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
   public class ToolsAccess
    {
        [DefaultValue(true)]
        [PersianName("طراح گزارشات")]
        public bool Tools_ReportDesign { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ماشین حساب")]
        public bool Tools_Calculator { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("دفترچه یادداشت")]
        public bool Tools_Notebook { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("کتابچه راهنما ")]
        public bool Tools_Rahnama { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشخصات نرم افزار")]
        public bool Tools_Software { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("راس گیری")]
        public bool Tools_RasGiri { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("درباره ما ...")]
        public bool Tolls_About { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("فعال سازی")]
        public bool Tools_Activate { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تنظیمات ویژه اصناف")]
        public bool Tools_TanzimatevijeAsnaf { get; set; } = true;

        /// <summary>
        /// Tools_AdminPass and Tools_MaliYearTransfer are plain flags like the rest; this class
        /// gives them no extra handling.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر رمز مدیریت")]
        public bool Tools_AdminPass { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("انتقال سال مالی")]
        public bool Tools_MaliYearTransfer { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مرتب سازی شماره اسناد براساس تاریخ")]
        public bool Tools_SanadSort { get; set; } = true;

        /// <summary>
        /// As its label says, Tools_Log covers logging of users' activity, and like every flag here
        /// it is true on a new instance.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("لاگ گیری عملکرد کاربران")]
        public bool Tools_Log { get; set; } = true;
    }
}
