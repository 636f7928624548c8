/*
 * Subsystem codes stored as short values 0 to 27; only the first six carry Persian labels. C#
 * reads leading zeros as decimal, so 010 is ten and 008 is a valid eight.
 */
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
        NULL = 006,
        Web = 007,
        Core = 008,
        WebService = 009,
        User = 010,
        Gharar = 011,
        SendTwoEiTax = 012,
        Unknown = 013,
        ClientSystem = 014,
        /// <summary>
        /// department (15) and Department (18) are separate members that differ only in case, as
        /// are PacketParser (20) and Packetparser (21).
        /// </summary>
        department = 015,
        WebServer = 016,
        Packet = 017,
        Department = 018,
        Logistic = 019,
        PacketParser = 020,
        Packetparser = 021,
        GeneralError = 022,
        NPAccountAPI = 023,
        Db = 024,
        Both = 025,
        Api = 026,
        AccountingDepartment = 027
    }
 
}
