using PacketParser.BusinessLayer;
using PacketParser.Scale.Entities;
using PacketParser.Scale.Provider;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Scale;

/// <summary>
/// توابع ترازوی کارین
/// </summary>
/// <remarks>
/// کلاس های دیگر مدیریت کننده دستگاه های دیگر را نیز از این واسط استفاده می نمایند
/// </remarks>
public interface IKarinCommandProvider : IScaleCommandProvider
{
    /// <summary>
    /// فعال کردن پسوورد
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    Task EnableAccessPassword(int scaleNumber, CancellationToken token = default);

    /// <summary>
    /// یافتن اولین حافظه خالی از ایندکس داده شده
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    /// <param name="startIndex">ایندکس شروع</param>
    /// <returns> شماره ایندکس حافظه خالی</returns>
    Task<int> FindFirstBlankMemory(int scaleNumber,
                                                                 int startIndex,
                                                                 CancellationToken token = default);
    /// <summary>
    /// خواندن رمز دسترسی ترازو
    /// </summary>
    Task<string> ReadAccessPassword(int scaleNumber, CancellationToken token = default);

    /// <summary>
    /// خواندن شماره بارکد داخل حافظه
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    /// <param name="memoryIndex">ایندکس حافظه</param>
    Task<string> ReadBarcodeMemory(int scaleNumber,
                                                                int memoryIndex,
                                                                CancellationToken token = default);
    /// <summary>
    /// خواندن زمان گجت سخت افزاری
    /// </summary>
    Task<DateTime> ReadRtc(int scaleNumber, CancellationToken token = default);

    /// <summary>
    /// سترک کردن فاکتور داخل دستگاه به عنوان فاکتور جاری
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    /// <param name="receiptIndex">ایندکس داخل حافظه فاکتور های دریافت نشده</param>
    Task SetFetchStatus(int scaleNumber,
                              int receiptIndex,
                              FetchStatus status,
                              CancellationToken token = default);

    /// <summary>
    /// تنظیم رمز دسترسی
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    /// <param name="password">رمز جدید</param>
    Task WriteAccessPassword(int scaleNumber, string password, CancellationToken token = default);

    /// <summary>
    /// نوشتن شماره بارکد داخل حافظه
    /// </summary>
    Task WriteBarcodeMemory(int scaleNumber, int memoryIndex, string barcode, CancellationToken token = default);

    /// <summary>
    /// نوشتن زمان گجت سخت افزاری
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    /// <param name="miladi">زمان میلادی</param>
    Task WriteRtc(int scaleNumber, System.DateTime miladi, CancellationToken token = default);

    Task DisableAccessPassword(int scaleNumber, CancellationToken token = default);
}
