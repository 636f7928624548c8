/*
 * Int-backed field choice 0 to 5, with All last and Family as the default.
 */
namespace PacketParser.Entities
{
    //#EnUMCustomerField
    public enum ENUMCustomerField
    {
        Family = 0,
        Name = 1,
        Tel = 2,
        Mob = 3,
        Address = 4,
        All = 5
    }
}
