/*
 * Three int options, with Nothing = 0 as the default of an unset field.
 */
namespace PacketParser.Entities.Attendance
{
    public enum CopyGharardadEnum : int
    {
        Nothing = 0,
        IncreasePercentage = 1,
        MinSalary=2,
    }
}
