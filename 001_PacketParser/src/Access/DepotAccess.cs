/*
 * Holds four warehouse permission flags: see, insert, delete and update, per their labels. Each
 * starts true from its initializer with a matching DefaultValue(true). The class holds only these
 * switches and no logic.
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
    public class DepotAccess
    {
        [DefaultValue(true), PersianName("مشاهده لیست انبارها")]
        public bool Depot_See { get; set; } = true;

        [DefaultValue(true), PersianName("افزودن انبار جدید")]
        public bool Depot_Insert { get; set; } = true;

        [DefaultValue(true), PersianName("حذف انبارهای موجود")]
        public bool Depot_Delete { get; set; } = true;

        [DefaultValue(true), PersianName("ویرایش انبارهای موجود")]
        public bool Depot_Update { get; set; } = true;
    }
}
