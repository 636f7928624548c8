/*
 * Short-backed choice among UserName (0), Chanel (1) and Mobile (2); each member carries a Persian
 * display name.
 */
namespace PacketParser.Entities
{
    public enum EnTelegramType : short
    {
        [PersianNameAttribute.PersianName("نام کاربری")]
        UserName,
        [PersianNameAttribute.PersianName("کانال")]
        Chanel,
        [PersianNameAttribute.PersianName("شماره تلفن")]
        Mobile
    }
}
