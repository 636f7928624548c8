/*
 * Short-valued codes for the verification channel: SMS, email or Telegram.
 */
namespace PacketParser.Entities
{
    public enum VerificationMethod : short
    {
        Sms = 0,
        Email = 1,
        Telegram = 2,
    }
}
