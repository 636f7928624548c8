/*
 * Copy modes for a Gharardad: Nothing, IncreasePercentage or MinSalary.
 */
namespace PerformanceEntites.Entities.Attendance
{
    public enum CopyGharardadEnum
    {
        Nothing = 0,
        IncreasePercentage = 1,
        MinSalary = 2
    }
}
