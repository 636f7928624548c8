/*
 * Error tally keyed by version, class and function name. It stores Source as a short code rather
 * than an ENSource, along with an LKSerial.
 */
namespace PacketParser.Entities.Interfaces
{
    public interface ILastErrorReportCrm
    {
        int Counter { get; set; }
        string Version { get; set; }
        string ClassName { get; set; }
        string FuncName { get; set; }
        short Source { get; set; }
        long LKSerial { get; set; }
    }
}
