
/*
 * Two short values: NotSeparate is 0, which an unset field holds, and Separate is 1.
 */
namespace PacketParser.Entities.Attendance
{
    public enum ShiftSeparationEnumType : short
    {
       [PersianName("نوع ترددها تفکیک نشود")]
        NotSeparate=0,
        [PersianName("نفکیک نوع ترددها ")]
        Separate
    }
}
