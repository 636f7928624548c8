/*
 * Accumulates a count, a byte total, elapsed time and first and last timestamps for packets of one
 * type on one connection, updated through ProgressPacket.
 */
using System;

namespace PacketParser.Entities
{
    public class ConnectionLoggerDets
    {
        public PacketType packType { get; set; }
        public long totalBytes { get; set; }
        public short count { get; set; }
        public DateTime StarTime { get; set; } = DateTime.Now;
        public DateTime LastTime { get; set; } = DateTime.Now;
        public long TotalElapsedMiliseconds { get; set; }

        public string ConnectionUniqueId;
        public void ProgressPacket(Packet pack, string ConnectionUniqueId , long elapsedTime)
        {
            using (new PacketParser.Entities.JaegerMonitor($"ProgressPacket"))
            {
                // Records the last step reached, so the log entry shows where a failure happened
                // before the exception is rethrown to the caller.
                int line = 0;
                try
                {
                    line = 1;
                    if (pack == null)
                        return;
                    line = 2;
                    this.packType = pack.PacketType;
                    line = 3;
                    // Saturates instead of wrapping: at 32766 the count becomes 32767 and then
                    // stays there on later packets.
                    this.count = this.count < short.MaxValue ? (short)(this.count + 1) : short.MaxValue;
                    line = 4;
                    // checked makes an overflowing total throw OverflowException. That exception
                    // is logged with the step number and rethrown.
                    this.TotalElapsedMiliseconds = checked(this.TotalElapsedMiliseconds + elapsedTime);
                    line = 5;
                    // Bytes are measured by serializing the packet with ToBytes on every call.
                    this.totalBytes = checked(this.totalBytes + unchecked(pack.ToBytes().Length));
                    line = 6;
                    this.LastTime = DateTime.Now;
                    line = 7;
                    return;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"#Line_{line} , Data:{pack?.ToString(false) ?? "is null!!"}");
                    throw;
                }
            }
        }
    }
}
