/*
 * Severity of a validation result. Codes start at 1, so the default value 0 matches neither
 * member.
 */
namespace PacketParser.Entities.Attendance
{
    public enum ValidationTypeEnum
    {
        Error = 1,

        Warning = 2,
    }
}
