namespace PacketParser.Scale.Entities.Interfaces;

public enum Sign
{
    /// <summary>
    /// ثبت
    /// </summary>
    Positive,
    /// <summary>
    /// ابطال
    /// </summary>
    Negative,
    /// <summary>
    /// صفر
    /// </summary>
    Zero
}
