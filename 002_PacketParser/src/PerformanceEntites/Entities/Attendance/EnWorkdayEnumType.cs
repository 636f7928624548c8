/*
 * Values are implicit, 0 to 3 in declaration order, so inserting a member shifts every later
 * value.
 */
namespace PerformanceEntites.Entities.Attendance
{
    public enum EnWorkdayEnumType
    {
        Bimeh,
        Hoghogh,
        Maliat,
        jarime
    }
}
