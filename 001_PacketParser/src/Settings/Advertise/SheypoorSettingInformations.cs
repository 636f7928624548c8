using PacketParser.Entities;
using System;

namespace PacketParser.Settings.Advertise
{
    public class SheypoorSettingInformations : Serializable<SheypoorSettingInformations>
    {
        //اطلاعات آگهی
        public string Category1 { get; set; } = "";
        //پر کردن زیر دسته در صورت نیاز
        public string Category2 { get; set; } = "";
        public string Category3 { get; set; } = "";
        //تعداد آگهی در روز
        public int AdvCountInDay { get; set; }
        //تعداد آگهی در ماه
        public int AdvCountInMonth { get; set; }
        //زمان برای بروز رسانی آگهی ها جهت افزایش بازدید ها - روز
        public int DayCountForUpdateView { get; set; }
        //زمان برای بروز رسانی آگهی ها جهت همگام سازی وضعیت آگهی ها با شیپور- روز
        public int DayCountForUpdateState { get; set; }
        //زمان برای حذف آگهی ها پس از عدم بروز رسانی در سایت شیپور- روز
        public int DayCountForDelete { get; set; }
        //تعداد عکس مجاز برای ارسال همراه با آگهی
        public int PicCountInPerAdv { get; set; }
        /// <summary>
        /// تعداد آگهی مجاز در هر ارتباط یوزر - یوزر
        /// </summary>
        public int CountAdvInIp { get; set; }
    }
}
