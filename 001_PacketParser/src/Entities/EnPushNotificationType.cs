/*
 * Push notification categories as short values 0 to 5, with All last at 5.
 */
namespace PacketParser.Entities
{

    public enum EnPushNotificationType : short
    {
        News = 0,
        Bug = 1,
        Warning = 2,
        UpdateVersion = 3,
        Monasbat = 4,
        All = 5,
    }
}
