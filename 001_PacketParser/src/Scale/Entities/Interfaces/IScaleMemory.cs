using System;

namespace PacketParser.Scale.Entities.Interfaces;

/// <summary>
/// پیامی که برای حافظه ترازو مورد نظر صادر شده است
/// </summary>
public interface IScaleMemory
{
    /// <summary>
    /// گوید تماس
    /// </summary>
    string ContextGuid { get; set; }

    /// <summary>
    /// نام فعلی
    /// </summary>
    string CurrentName { get; }

    /// <summary>
    /// قیمت فعلی
    /// </summary>
    decimal CurrentPrice { get; }

    bool CurrentVazni { get; }

    DateTime DateM { get; set; }

    /// <summary>
    /// حافظه ذخیره شده
    /// </summary>
    bool IsSaved { get; set; }

    /// <summary>
    /// شماره حافظه ترازو
    /// </summary>
    int MemoryNumber { get; set; }

    Guid PrdGuid { get; set; }

    /// <summary>
    /// شماره ترازو
    /// </summary>
    int ScaleId { get; set; }
}
