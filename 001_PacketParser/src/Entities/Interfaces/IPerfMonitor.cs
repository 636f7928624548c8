/*
 * Performance tally for one class and function: duration, execution count, min and max times,
 * memory bounds and usage, and a note. It has no access modifier, so it is internal to the
 * assembly. The int timing fields overflow past 2,147,483,647.
 */
namespace PacketParser.Entities.Interfaces
{
    interface IPerfMonitor
    {
        string ClassName { get; set; }
        string FuncName { get; set; }

        int Duration { get; set; }
        int ExcuteCount { get; set; }
        int Min { get; set; }
        int Max { get; set; }

        long MinMemory { get; set; }
        long MaxMemory { get; set; }
        long MemoryUsage { get; set; }

        string UserDescription { get; set; }
    }
}
