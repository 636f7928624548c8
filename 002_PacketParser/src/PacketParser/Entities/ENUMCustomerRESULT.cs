/*
 * Success is 1 and Failur is 2; the value 0 has no name.
 */
namespace PacketParser.Entities
{
   public enum ENUMCustomerRESULT
    {
        Success = 1,
        Failur = 2,
    }
}
