/*
 * Declares data carriers for performance monitoring. The event-args type holds a batch of
 * PerfMonitor entries taken from a flushed buffer. PerfMonitorStandard pairs source, device
 * serials, version fields and credentials with a list of WebPerfMonitor records.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{

    public class PerfMonitorEventArg : System.EventArgs
    {
        /// <summary>
        /// The batch of monitors taken from the buffer when it was flushed.
        /// </summary>
        public List<PerfMonitor> PerfMonitors { get; set; }
    }

    public class PerfMonitorStandard:IDisposable
    {
        public ENSource Source { get; set; }
        /// <summary>
        /// DbGuid, CpuSerial, HardSerial, Username and Password get initial values, so they are
        /// non-null on a new instance; VersionName and Monitors start null.
        /// </summary>
        public Guid DbGuid { get; set; } = Guid.Empty;
        public long AndroidIme { get; set; }
        public long LkSerial { get; set; }
        public string CpuSerial { get; set; } = "";

        public string HardSerial { get; set; } = "";
        public  int Version { get; set; }
        public int MonitorVersion { get; set; }
        public string VersionName { get; set; }
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
        public List<WebPerfMonitor> Monitors { get; set; }

        /// <summary>
        /// Only drops the Monitors reference; all other properties keep their values and the object
        /// remains usable.
        /// </summary>
        public void Dispose()
        {
            #region OnVM_Monitor
            this.Monitors = null;
            #endregion
        }
    }
}
