/*
 * Plain settings holder implementing ITelegramConfig: an API key, contact info and a contact type,
 * with no behavior.
 */
namespace PacketParser.Entities
{
    public class WebTelegramConfig : ITelegramConfig
    {
        public string ApiKey { get; set; }
        public string ContactInfo { get; set; }
        public EnTelegramType contactType { get; set; }
    }
}
