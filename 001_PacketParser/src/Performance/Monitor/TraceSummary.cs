/*
 * Per-function totals row: class and function names, call count and summed elapsed time.
 */
namespace PacketParser.Performance.Monitor
{
    public class TraceSummary
    {
        public string ClassName { get; set; }
        public string FuntionName { get; set; }
        public ulong Count { get; set; }
        public ulong ElapsedSum { get; set; }
    }
}
