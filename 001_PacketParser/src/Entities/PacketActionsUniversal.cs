using PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Packet actions whose number is the same for every packet type.
    /// </summary>
    public enum PacketActionsUniversal : short
    {
        [PersianName("درخواست حذف")]
        DeleteRequest = 8
    }
}
