/*
 * Holds the largest set of permission flags here, all for goods according to the Persian labels.
 * They cover viewing, adding, editing and deleting goods and their units and groups, and printing
 * price lists, catalogues and barcodes. Further flags cover stock and reorder-point views, cardex
 * and profit reports, serials, Excel exchange and price updates. Every property is initialised to
 * true, mirrored by DefaultValue(true), so a new instance grants all of them.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;

public class ProductAccess
{
    [DefaultValue(true)]
    [PersianName("مشاهده لیست کالاها")]
    public bool Product_See { get; set; } = true;

    /// <summary>
    /// Adding goods, adding units (ProductVahed_) and adding groups (ProductGroup_) are three
    /// independent flags. Granting one does not imply the others.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("افزودن کالای جدید")]
    public bool Product_Insert { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("افزودن واحد کالای جدید")]
    public bool ProductVahed_Insert { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("افزودن گروه کالای جدید")]
    public bool ProductGroup_Insert { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("حذف کالاهای موجود")]
    public bool Product_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف گروه کالا")]
    public bool ProductGroup_Delete { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("حذف واحد کالا")]
    public bool ProductVahed_Delete { get; set; } = true;
    /// <summary>
    /// The Upadte spelling in this name and the next two is part of the property name. It must be
    /// matched exactly wherever names are looked up.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("ویرایش کالاهای موجود")]
    public bool Product_Upadte { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("ویرایش واحد کالاهای موجود")]
    public bool ProductVahed_Upadte { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("ویرایش گروه کالاهای موجود")]
    public bool ProductGroup_Upadte { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("چاپ لیست قیمت")]
    public bool Product_PrintPriceList { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ لیست قیمت همراه با تصویر")]
    public bool Product_PrintPriceListPic { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ کاتالوگ")]
    public bool Product_PrintCatalog { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ بارکد")]
    public bool Product_PrintBarcode { get; set; } = true;

    /// <summary>
    /// Viewing and printing goods below the reorder point are separate flags, so a user can see the
    /// list without printing it.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("مشاهده کالاهای زیر نقطه سفارش")]
    public bool Product_SeePointOrder { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("چاپ کالاهای زیر نقطه سفارش")]
    public bool Product_PrintPointOrder { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("مشاهده گزارش کاردکس کالا")]
    public bool Product_Cardex { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("مشاهده و چاپ سود و زیان یک کالا")]
    public bool Product_SodoZian { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("مشاهده و چاپ گزارش کالا و طرف حساب")]
    public bool Product_ProductCustomer { get; set; } = true;

    /// <summary>
    /// The label reads as rebuilding the coding of goods. The next flag covers automatic entry and
    /// raising of prices.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("بازسازی کدینگ کالاها")]
    public bool Product_BazsaziCode { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("ثبت اتوماتیک و افزایش قیمت کالاها")]
    public bool Product_SabtPrice { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("مشاهده موجودی کالا")]
    public bool Product_SeeMojoodi { get; set; } = true;

    /// <summary>
    /// The label reads as access to special goods.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("دسترسی به کالاهای خاص")]
    public bool Product_DastrasiBeKalahayeKhas { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("اصلاح موجودی ابتدای دوره")]
    public bool Product_UpdateMojodiFirst { get; set; } = true;

    /// <summary>
    /// Periodic reports, periodic production reports, other reports and aggregate reports each have
    /// their own flag below.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("گزارشات ادواری")]
    public bool Product_RPT_Factors { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("گزارشات ادواری تولید")]
    public bool Product_RPT_Tolid { get; set; } = true;


    [DefaultValue(true)]
    [PersianName("سایر گزارشات مربوط به کالاها")]
    public bool Product_RPT_OtherReports { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("گزارشات تجمیعی کالاها")]
    public bool Product_RPT_SumReports { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("ثبت تخفیفات سطری کالاها")]
    public bool Product_Takhfif { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("ارسال و دریافت داده ها از طریق فایل اکسل")]
    public bool Product_Exel { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("لیست کالاهای انتخابی")]
    public bool Product_SelectionList { get; set; } = true;
    /// <summary>
    /// Serials at the start of the period and the serial list are separate rights.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("سریال کالاهای ابتدای دوره")]
    public bool Product_SerialA2re { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("سریال کالاها")]
    public bool Product_SerialList { get; set; } = true;

    /// <summary>
    /// Unlike the rest, this name has no Product_ prefix. Its label covers seeing the last unit
    /// price or the cost of an item.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("مشاهده آخرین فی یا بهای تمام شده کالا")]
    public bool SeeLastPrice { get; set; } = true;
}
