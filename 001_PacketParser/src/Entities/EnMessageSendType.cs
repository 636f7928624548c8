/*
 * Picks a Telegram target as short: direct 0, group 1 or channel 2.
 */
namespace PacketParser.Entities
{
    public enum EnMessageSendType : short
    {
        TelegramDirect = 0,
        TelegramGroup = 1,
        TelegramChanel = 2,
    }
}
