/*
 * Holds positional short values: UserName 0, Chanel 1, Mobile 2.
 */
namespace PacketParser.Entities
{
   public enum EnTelegramType : short
    {
        UserName, 
        Chanel,
        Mobile,
    }
}
