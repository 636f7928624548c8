/*
 * Holds 23 customer permission flags as public bool properties. Per their Persian labels they
 * cover list operations, account-turnover reports, aggregate reports, Excel exchange and a few
 * extras. Every flag starts true from its initializer, so a fresh instance grants everything until
 * a caller clears flags. Most flags also carry a matching DefaultValue(true).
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
    public class CustomerAccess
    {
        /// <summary>
        /// The class enforces no link between flags. For example, Customer_Insert or
        /// Customer_Delete can stay true while Customer_See is false, so any such dependency must
        /// be checked by the caller.
        /// </summary>
        [DefaultValue(true), PersianName("مشاهده لیست اشخاص")]
        public bool Customer_See { get; set; } = true;
        [DefaultValue(true), PersianName("افزودن شخص جدید")]
        public bool Customer_Insert { get; set; } = true;
        [DefaultValue(true), PersianName("حذف اشخاص موجود")]
        public bool Customer_Delete { get; set; } = true;
        [DefaultValue(true), PersianName("ویرایش اشخاص موجود")]
        public bool Customer_Update { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ لیست اشخاص")]
        public bool Customer_Print { get; set; } = true;
        /// <summary>
        /// The Gardesh flags come as see/print pairs, with a plain and a Detail variant: four
        /// switches set independently of each other.
        /// </summary>
        [DefaultValue(true), PersianName("مشاهده گزارش گردش عملکرد اشخاص")]
        public bool Customer_SeeGardesh { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ گزارش گردش عملکرد اشخاص")]
        public bool Customer_PrintGardesh { get; set; } = true;
        [DefaultValue(true), PersianName("مشاهده گزارش تفصیلی حساب اشخاص")]
        public bool Customer_SeeGardeshDetail { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ گزارش تفصیلی حساب اشخاص")]
        public bool Customer_PrintGardeshDetail { get; set; } = true;
        [DefaultValue(true), PersianName("دسترسی به اشخاص بخصوص")]
        public bool Customer_DastrasiBeAshkhaseKhas { get; set; } = true;
        [DefaultValue(true), PersianName("اصلاح مانده ابتدای دوره اشخاص")]
        public bool Customer_UpdateFirstAccount { get; set; } = true;
        [DefaultValue(true), PersianName("لیست انتخابی اشخاص")]
        public bool Customer_SelectionList { get; set; } = true;
        /// <summary>
        /// The five aggregate report flags share one pattern: Sell, Buy, BSell, BBuy and Sood.
        /// Their labels tie BSell and BBuy to returns from sales and from purchases.
        /// </summary>
        [DefaultValue(true), PersianName("گزارشات تجمیعی فروش اشخاص")]
        public bool Customer_Sell_Report { get; set; } = true;
        [DefaultValue(true), PersianName("گزارشات تجمیعی خرید اشخاص")]
        public bool Customer_Buy_Report { get; set; } = true;
        [DefaultValue(true), PersianName("گزارشات تجمیعی برگشت از فروش اشخاص")]
        public bool Customer_BSell_Report { get; set; } = true;
        [DefaultValue(true), PersianName("گزارشات تجمیعی برگشت از خرید اشخاص")]
        public bool Customer_BBuy_Report { get; set; } = true;
        [DefaultValue(true), PersianName("گزارشات تجمیعی سود فروش اشخاص")]
        public bool Customer_Sood_Report { get; set; } = true;
        [DefaultValue(true), PersianName("گزارش آخرین فروش مشتریان")]
        public bool Customer_Last_Report { get; set; } = true;
        [DefaultValue(true), PersianName("گزارش سن بدهی (پته بدهکاران)")]
        public bool Customer_Bedehi_Generation { get; set; } = true;
        [DefaultValue(true), PersianName("ارسال و دریافت داده ها از طریق فایل اکسل")]
        public bool Customer_Excel { get; set; } = true;
        /// <summary>
        /// Customer_Road has a Persian label but no DefaultValue attribute, though it still starts
        /// true.
        /// </summary>
        [PersianName("لیست مسیر اشخاص")]
        public bool Customer_Road { get; set; } = true;
        /// <summary>
        /// Customer_Card carries neither attribute, so it has no Persian label, yet its initializer
        /// still makes it true.
        /// </summary>
        public bool Customer_Card { get; set; } = true;
        [DefaultValue(true), PersianName("مشاهده سود فروش در گزارش گردش عملکرد اشخاص")]
        public bool Customer_SoodInGardesh { get; set; } = true;
    }
}
