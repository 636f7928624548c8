/*
 * Four int codes with explicit values 0 to 3, so reordering the members leaves the stored numbers
 * unchanged.
 */
namespace PacketParser.Entities.Attendance
{
    public enum EnWorkdayEnumType : int
    {
        Bimeh = 0,
        Hoghogh = 1,
        Maliat = 2,
        jarime = 3,
    }
}
