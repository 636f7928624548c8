/*
 * Short-backed read states: All (0) has no display name, while NotRead 1, Readed 2 and
 * NotifyMeLater 3 do.
 */
namespace PacketParser.Entities
{
    public enum EventNotifyEnumType : short
    {
        All,
        [PersianNameAttribute.PersianName("خوانده نشده")]
        NotRead,
        [PersianNameAttribute.PersianName("خوانده شده")]
        Readed,
        [PersianNameAttribute.PersianName("بعد یادآوری کن")]
        NotifyMeLater
    }
}
