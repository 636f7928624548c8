/*
 * Holds four flags for document statuses: showing the list, defining, editing and deleting a
 * status, per the Persian labels. All start true on a new instance.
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
    public class SanadStatusReportAccess
    {
        /// <summary>
        /// SanadStatus_ShowForm alone lacks a DefaultValue attribute, though its initializer still
        /// sets it true.
        /// </summary>
        [PersianName("مشاهده لیست وضعیت اسناد")]
        public bool SanadStatus_ShowForm { get; set; } = true;
        [DefaultValue(true), PersianName("تعریف وضعیت جدید")]
        public bool SanadStatus_Insert { get; set; } = true;
        [DefaultValue(true), PersianName("ویرایش وضعیت سند")]
        public bool SanadStatus_Update { get; set; } = true;
        [DefaultValue(true), PersianName("حذف وضعیت سند")]
        public bool SanadStatus_Delete { get; set; } = true;
    }
}
