namespace PacketParser.Scale;

/// <summary>
/// تغییراتی که باعث میشود دیگر کاربران اجازه ازیکه تغییرات طلبی را بدهند
/// </summary>
/// <remarks>
/// 
/// نقشه ای برای نام گذاری کامپنت ها
/// UseInCase = "گزینه ای که به واسطه ی یک دیگر عملیاتی را باعث میشود"
/// Select = "جستجو"
/// Add = "ایجاد"
/// Edit = "ویرایش"
/// Delete = "حذف"
/// Copy = "کپی"
/// Paste = "چسباندن"
/// Print = "چاپ"
/// Import = "وارد کردن"
/// Export = "بیرون دادن"
/// Set = "تنظیمات"
/// Back = "بازگشت"
/// Next = "حرکت به صفحه ی بعد"
/// Currency = "ارز"
/// </remarks>
public enum FreezeScale : short
{
    #region کاربر مجازی
    // نام گذاری کاربر مجازی از 100 شروع می شود و به ده تا ادامه دارد
    AddScale = 100,
    EditScale = 101,
    DeleteScale = 102,

    SetScaleMemory = 103,
    CopyDataINScale = 104,

    ReSetAllDataINScale = 105,
    DeleteAllMemoryInScale = 106,
    #endregion

    #region محصولات
    //بین 201 و 300 اکشنهای مربوط به صفحه محصولات
    AddProduct = 201,
    EditProduct = 202,
    DeleteProduct = 203,
    ExportExcel = 204,
    PrintProduct = 205,
    #endregion

    #region دیتا های دستگاه
    // مربوط به صفحه ای دیتا های دستگاه

    //بین 301 و 400 اکشنهای مربوط به صفحه داده لای دستگاه
    AcceptMemory = 301,
    ChangeMemory = 302,
    #endregion

    #region سایر
    DeleteAllDailySell = 401,
    SendRialToScale = 402,
    ChangeConnectionString = 403,
    SettingPage = 404
    #endregion

}
