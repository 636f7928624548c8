/*
 * Holds three CRM permission flags, each true on a new instance from its initializer. They carry a
 * PersianName label but, unlike most sibling access classes, no DefaultValue attribute.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PacketParser.BusinessLayer;
using PacketParser.Models;
using PersianNameAttribute;
using Serilog;
using System.Linq.Expressions;
using System.Runtime.Serialization.Formatters;

namespace PacketParser.Access
{
    public class CrmAccess
    {
        [PersianName("مدیریت خط ها")]
        public bool Crm_LineMangment { get; set; } = true;
        [PersianName("لاگ تماس ها")]
        public bool Crm_CallLog { get; set; } = true;
        [PersianName("پشتیبانی")]
        public bool Crm_Support { get; set; } = true;
    }
}
