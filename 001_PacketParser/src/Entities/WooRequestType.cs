/*
 * Request kinds 0 to 3 with explicit values, with ReciveCustomer as the default of an unset field.
 */
namespace PacketParser.Entities
{
    public enum WooRequestType
    {
        ReciveCustomer =0,
        Order=1,
        DeleteCustomer = 2,
        Product=3
    }
}
