/*
 * Report variants numbered implicitly 0 to 3, with None first so that it is the default.
 */
namespace PacketParser.Entities
{
    public enum EnDaftarRoznameReportType
    {
        None,
        Tajmiee,
        Tajmiee_Days,
        Tajmiee_Month
    }
}
