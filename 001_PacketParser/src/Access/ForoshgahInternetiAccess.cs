/*
 * Holds fourteen permission flags for an online-store section, per the Persian labels. They cover
 * its about and contact pages, special product groups, news, articles, notices, images, links,
 * agency and job requests, complaints, resending data to the host, and an order taker. Each starts
 * true from its initializer, so a new instance grants every one of them.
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
    public class ForoshgahInternetiAccess
    {
        [DefaultValue(true), PersianName("صفحه درباره ما")]
        public bool ForoshgahInterneti_DarbareMa { get; set; } = true;

        /// <summary>
        /// ForoshgahInterneti_TamasBaMA and ForoshgahInterneti_TamasBaMA2 are separate switches.
        /// Their labels tie the first to the contact page and the second to managing contact
        /// messages.
        /// </summary>
        [DefaultValue(true), PersianName("صفحه تماس با ما")]
        public bool ForoshgahInterneti_TamasBaMA { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت گروه های کالایی ویژه")]
        public bool ForoshgahInterneti_KalahayeVizhe { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت اخبار")]
        public bool ForoshgahInterneti_Akhbar { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت مقالات")]
        public bool ForoshgahInterneti_Maghalat { get; set; } = true;

        [DefaultValue(true), PersianName("اطلاعیه عمومی")]
        public bool ForoshgahInterneti_Etelayie { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت تصاویر،لوگو،بنر و الیست اسلایدرها")]
        public bool ForoshgahInterneti_Tasavir { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت پیوندها")]
        public bool ForoshgahInterneti_PeyvandHa { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت تماس با ما")]
        public bool ForoshgahInterneti_TamasBaMA2 { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت درخواست های نمایندگی")]
        public bool ForoshgahInterneti_Namayandegi { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت درخواست های استخدامی")]
        public bool ForoshgahInterneti_Estekhdami { get; set; } = true;

        [DefaultValue(true), PersianName("مدیریت شکایات")]
        public bool ForoshgahInterneti_Shekayat { get; set; } = true;

        /// <summary>
        /// Per its label, this flag governs resending all data to the host. Like the rest, it is
        /// true on a new instance.
        /// </summary>
        [DefaultValue(true), PersianName("ارسال مجدد تمامی داده ها به هاست")]
        public bool ForoshgahInterneti_ErsalMojadad { get; set; } = true;

        /// <summary>
        /// ForoshgahInterneti_Sefareshgir is the only flag here without a DefaultValue attribute.
        /// </summary>
        [PersianName("سفارش گیر")]
        public bool ForoshgahInterneti_Sefareshgir { get; set; } = true;
    }
}
