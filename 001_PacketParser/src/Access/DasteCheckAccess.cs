/*
 * Holds five cheque-book permission flags: see, insert, delete, update and print, per their
 * labels. Each starts true from its initializer, with DefaultValue(true) repeating that value, so
 * a new instance allows all five until a caller clears them.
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
    public class DasteCheckAccess
    {
        [DefaultValue(true), PersianName("مشاهده دسته چک")]
        public bool DasteCheck_See { get; set; } = true;
        [DefaultValue(true), PersianName("تعریف دسته چک")]
        public bool DasteCheck_Insert { get; set; } = true;
        [DefaultValue(true), PersianName("حذف دسته چک")]
        public bool DasteCheck_Delete { get; set; } = true;
        [DefaultValue(true), PersianName("ویرایش دسته چک")]
        public bool DasteCheck_Update { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ دسته چک")]
        public bool DasteCheck_Print { get; set; } = true;
    }
}
