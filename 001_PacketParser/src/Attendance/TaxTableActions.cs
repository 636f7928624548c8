/*
 * Action codes carried in tax table packets; values 3 and 4 are unassigned.
 */
namespace PacketParser.Attendance
{
    internal enum TaxTableActions : int
    {
        Unknown = 0,
        SaveRequest = 1,
        SaveResponse = 2,
        ReadRequest = 5,
        ReadResponse = 6,
        Reset = 7,
    }
}
