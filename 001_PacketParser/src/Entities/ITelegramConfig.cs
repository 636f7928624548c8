/*
 * Holds an ApiKey, contact info and contact type as settable properties.
 */
namespace PacketParser.Entities
{
    using PacketParser.Entities.Interfaces;

    public interface ITelegramConfig
    {
        string ApiKey { get; set; }
        string ContactInfo { get; set; }
        EnTelegramType contactType { get; set; }
    }
}
