/*
 * Int-backed result codes starting at 1, so the default 0 is neither Success nor Failur.
 */
namespace PacketParser.Entities
{
    //#EnUMCustomerRESULT
    public enum ENUMCustomerRESULT
    {
        Success = 1,
        Failur = 2
    }
}
