/*
 * Request payload carrying a Modified timestamp, rebuilt from packet JSON by FromString and turned
 * back into JSON by ToString, which logs and then rethrows any serialization error.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.EventArgs
{
    public class AppSettingsReadEventArgs : BaseEventArgs
    {
        public DateTime Modified { get; set; }

        public static AppSettingsReadEventArgs FromString(Packet pack, string data)
        {
            AppSettingsReadEventArgs Result = Json.FromJson<AppSettingsReadEventArgs>(data);
            // Part and TotalParts are ignored by JSON, so they can only come from the packet;
            // PacketReferenceId is also overwritten with the packet's value.
            Result.Part = pack.Part;
            Result.TotalParts = pack.TotalParts;
            Result.PacketReferenceId = pack.PacketReferenceId;
            return Result;
        }

        public override string ToString()
        {
            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    return Json.ToStringJson(this);
                }
                catch (System.Exception ex)
                {
                   // Unlike the base ToString, which returns an empty string on failure, this logs
                   // and then rethrows.
                   WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }
    }
}
