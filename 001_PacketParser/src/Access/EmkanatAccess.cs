/*
 * Holds eight permission flags for system utilities, per their labels: settings, backup, restore,
 * rebuild, date and time, document sorting, SQL query execution and document recovery. All start
 * true on a new instance, so even the restore and query switches are granted until a caller clears
 * them.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PacketParser.BusinessLayer;
using PacketParser.Models;
using PersianNameAttribute;
using Serilog;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization.Formatters;

namespace PacketParser.Access
{
    public class EmkanatAccess
    {
        [DefaultValue(true), PersianName("تنظیمات")]
        public bool Emkanat_Tanzimat { get; set; } = true;

        [DefaultValue(true), PersianName("پشتیبان گیری از اطلاعات")]
        public bool Emkanat_Backup { get; set; } = true;

        [DefaultValue(true), PersianName("بازگردانی اطلاعات")]
        public bool Emkanat_Restore { get; set; } = true;


        [DefaultValue(true), PersianName("بازسازی اطلاعات")]
        public bool Emkanat_Bazsazi { get; set; } = true;

        [DefaultValue(true), PersianName("تنظیم تاریخ و ساعت سیستم")]
        public bool Emkanat_DateTime { get; set; } = true;

        [DefaultValue(true), PersianName("مرتب سازی اسناد بر اساس شماره")]
        public bool Emkanat_SanadSort { get; set; } = true;

        /// <summary>
        /// Emkanat_Query and Bazyabi have no DefaultValue attribute. Bazyabi also lacks the
        /// Emkanat_ prefix the other seven flags share.
        /// </summary>
        [PersianName("اجرای کوئری SQL")]
        public bool Emkanat_Query { get; set; } = true;

        [PersianName("بازیابی اسناد و فاکتورها")]
        public bool Bazyabi { get; set; } = true;
    }
}
