using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.Scale.Entities;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Scale.Provider;

/// <summary>
/// توابع سازگار در ترازوهای مختلف
/// </summary>
public interface IScaleCommandProvider : INpDisposable
{
    /// <summary>
    /// پاک کردن حافظه
    /// </summary>
    /// <param name="index">ایندکس حافظه</param>
    Task ClearMemory(int scaleNumber, uint index, CancellationToken token = default);

    /// <summary>
    /// پینگ
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    Task Ping(int scaleNumber, CancellationToken token = default);

    /// <summary>
    /// خواندن مقادیر نمایشگر
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    Task<DisplayModel> ReadDisplay(int scaleNumber, CancellationToken token = default);

    /// <summary>
    /// خواندن آخرین فاکتور داخل معجر فاکتور های ترازو که فاکتور آن رسید نگرفته شده است
    /// </summary>
    /// <remarks>
    /// نام این تابع چندان مناسب نیست و به درستی بیان گر عملکرد آن نمی باشد. تابع مورد نظر در واقع آخرین فکتور را بدون توجه به وضعیت فکتور می برد و اگر وضعیت آن دریافت نشده باشد آن را ارائه می کند
    /// </remarks>
    Task<FactorModel> ReadLastUnfetchedReciept(int scaleNumber, CancellationToken token = default);

    /// <summary>
    /// خواندن مقادیر داخل حافظه محصولات
    /// </summary>
    /// <param name="scaleNumber">شماره ترازو</param>
    /// <param name="memoryIndex">شماره حافظه</param>
    Task<ProductModel> ReadPluMemory(int scaleNumber,
                                                                      int memoryIndex,
                                                                      CancellationToken token = default);

    /// <summary>
    /// خواندن چند محصول از داخل حافظه محصولات
    /// </summary>
    Task<List<ProductModel>> ReadPluMemoryBatch(int scaleNumber,
                                                                              int memoryIndex,
                                                                              int length,
                                                                              CancellationToken token = default);

    /// <summary>
    /// خواندن فاکتور از حافظه فاکتور ها
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    /// <param name="receiptIndex">ایندکس فاکتور</param>
    Task<FactorModel> ReadReceipt(int scaleNumber,
                                                                int receiptIndex, CancellationToken token = default);

    /// <summary>
    /// خواندن فاکتور های دریافت نشده داخل حافظه فاکتور ها
    /// </summary>
    /// <param name="scaleNumber">شماره دستگاه</param>
    /// <param name="startIndex">ایندکس شروع</param>
    /// <param name="length">تعداد فاکتور های درخواست شده</param>
    Task<List<FactorModel>> ReadReceiptBatch(int scaleNumber,
                                                                              int startIndex,
                                                                              int length, CancellationToken token = default);

    /// <summary>
    /// نوشتن داده داخل حافظه های محصولات
    /// </summary>
    Task<ReturnedSaveFuncInfo> WritePluMemoryAsync(int scaleNumber,
                                                                         int memoryIndex,
                                                                         PluWritableMemory content,
                                                                         CancellationToken token = default);

    /// <summary>
    /// نوشتن داده داخل حافظه های محصول
    /// </summary>
    Task<ReturnedSaveFuncInfo> WritePluMemoryBatchAsync(int scaleNumber,
                                                                            IEnumerable<uint> memoryIndices,
                                                                            IEnumerable<PluWritableMemory> contents,
                                                                            CancellationToken token = default);
}
