/*
 * Short values 0 to 7 naming customer fields, ending with the combined Name_Family_Code (6) and
 * All (7).
 */
namespace PacketParser.Entities
{
    public enum EnCustomerFields : short
    {
        Code = 0,
        Family = 1,
        Name = 2,
        Tel = 3,
        Mob = 4,
        Address = 5,
        Name_Family_Code = 6,
        All = 7,
    }
}
