namespace PacketParser.Scale;

/// <summary>
/// وضعیت اتصال مجموعه ای ترازو ها
/// </summary>
public enum MultipleConnectionStatus
{
    /// <summary>
    /// تمام ترازوها قطع هستند
    /// </summary>
    Disconnected,

    /// <summary>
    /// تمام ترازوها متصل هستند
    /// </summary>
    Connected,

    /// <summary>
    /// برخی ترازوها قطع شدند و در حال برقراری مجدد با آن ها هستیم
    /// </summary>
    Mixed
}
