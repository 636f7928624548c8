using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnSystem : short
    {
        [PersianName("نامشخص")]
        None = 000,

        [PersianName("تبادلات")]
        SignalR = 001,

        [PersianName("رابط کاربری")]
        UserInterface = 002,

        [PersianName("انتقال")]
        Transfer = 003,

        [PersianName("Mapper")]
        Mapper = 004,

        [PersianName("انتقال سال مالی")]
        TransferMaliYear = 005,
    }
 
}
