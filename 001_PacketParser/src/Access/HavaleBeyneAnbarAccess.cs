/*
 * Holds eleven permission flags for transfers between warehouses, per the Persian labels: issuing,
 * editing, deleting, printing, reporting, viewing kardex prices and changing item prices. Each
 * starts true with a matching DefaultValue(true). Several actions come in two forms: one for all
 * users' documents, and one ending in _Self or Self for the user's own.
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
    public class HavaleBeyneAnbarAccess
    {
        [DefaultValue(true), PersianName("صدور حواله بین انبارها")]
        public bool HavaleBeyneAnbar_Insert { get; set; } = true;
        /// <summary>
        /// Delete and Update here are the all-users variants. The own-only flags below are set
        /// independently, so granting one does not imply the other.
        /// </summary>
        [DefaultValue(true), PersianName("حذف حواله بین انبارها (کلیه کاربران) ")]
        public bool HavaleBeyneAnbar_Delete { get; set; } = true;
        [DefaultValue(true), PersianName("ویرایش حواله بین انبارها (کلیه کاربران) ")]
        public bool HavaleBeyneAnbar_Update { get; set; } = true;
        [DefaultValue(true), PersianName("ویرایش حواله بین انبارها(فقط خودش) ")]
        public bool HavaleBeyneAnbar_Update_Self { get; set; } = true;
        [DefaultValue(true), PersianName("حذف حواله بین انبارها(فقط خودش) ")]
        public bool HavaleBeyneAnbar_Delete_Self { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ حواله بین انبارها (کلیه کاربران) ")]
        public bool HavaleBeyneAnbar_Print { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ حواله بین انبارها(فقط خودش) ")]
        public bool HavaleBeyneAnbar_Print_Self { get; set; } = true;
        [DefaultValue(true), PersianName("گزارش گیری حواله بین انبارها (کلیه کاربران) ")]
        public bool HavaleBeyneAnbar_Report { get; set; } = true;
        /// <summary>
        /// This name ends in ReportSelf with no underscore, unlike the other own-only flags, so
        /// refer to it exactly as spelled.
        /// </summary>
        [DefaultValue(true), PersianName("گزارش گیری حواله بین انبارها(فقط خودش) ")]
        public bool HavaleBeyneAnbar_ReportSelf { get; set; } = true;
        [DefaultValue(true), PersianName("مشاهده فی کاردکس در حواله بین انبارها ")]
        public bool HavaleBeyneAnbar_KardexPrice { get; set; } = true;
        /// <summary>
        /// EditPrice lacks the HavaleBeyneAnbar_ prefix the other flags share. Its label concerns
        /// changing item prices in the transfer.
        /// </summary>
        [DefaultValue(true), PersianName("تغییر قیمت اقلام حواله بین انبارها")]
        public bool EditPrice { get; set; } = true;
    }
}
