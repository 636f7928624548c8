/*
 * Holds one permission switch per cheque feature as a public bool property, so an instance is a
 * flat set of eleven independent flags that other code reads or sets by name. Each flag starts
 * true through its initializer. The DefaultValue and PersianName attributes only attach metadata
 * and set no value themselves.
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
    public class CheckAccess
    {
        /// <summary>
        /// DefaultValue(true) repeats the initializer's value. If a flag's starting value changes,
        /// change both, or anything reading the attribute will disagree with what a new instance
        /// holds.
        /// </summary>
        [DefaultValue(true), PersianName("عملیات چک های دریافتنی (وارده)")]
        public bool Check_Daryaftani { get; set; } = true;
        [DefaultValue(true), PersianName("عملیات چک های پرداختنی (صادره)")]
        public bool Check_Pardakhtani { get; set; } = true;
        [DefaultValue(true), PersianName("گزارش بدهی و طلب چک ها")]
        public bool Check_BedehiTalab { get; set; } = true;
        [DefaultValue(true), PersianName("چک پرینت")]
        public bool Check_Print { get; set; } = true;
        [DefaultValue(true), PersianName("طراح چک پرینت")]
        public bool Check_PrintDesign { get; set; } = true;
        [DefaultValue(true), PersianName("چاپ لیست چکها")]
        public bool Check_SeeList { get; set; } = true;
        [DefaultValue(true), PersianName("عملیات اسناد دریافتنی ابتدای دوره")]
        public bool Check_VaredeA2reInsert { get; set; } = true;
        [DefaultValue(true), PersianName("عملیات اسناد پرداختنی ابتدای دوره")]
        public bool Check_SadereA2reInsert { get; set; } = true;
        [DefaultValue(true), PersianName("نمودار ماهیانه چکها")]
        public bool Check_NemodareMahiane { get; set; } = true;
        [DefaultValue(true), PersianName("یاد آوری چک ها")]
        public bool Check_Yadavari { get; set; } = true;
        [DefaultValue(true), PersianName("طراحی فرم واگذاری چک")]
        public bool Check_Vagozari_Form { get; set; } = true;
    }
}
