namespace PacketParser.Entities
{
    /// <summary>
    /// نوع اتصال به وب سرویس
    /// </summary>
    public enum EnConnectionType
    {
        SignalRClassic,
        SignalRCore,
    }
}
