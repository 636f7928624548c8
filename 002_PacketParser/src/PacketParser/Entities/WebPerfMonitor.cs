/*
 * Holds one performance reading for a named class and function: start time, duration, bounds, run
 * count and memory figures. Because it derives from EventArgs, a reading can be raised as event
 * data.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebPerfMonitor : EventArgs, IPerfMonitor, IDisposable
    {
        /// <summary>
        /// Captured when the object is created, in local time.
        /// </summary>
        public DateTime Start { get; set; } = DateTime.Now;
        public int Max { get; set; } = int.MaxValue;
        public int Min { get; set; }
        private string className = "";
        public string ClassName
        {
            // Returns at most 200 characters, so a 250-character name gives its first 200. The
            // field keeps the full text, and null stays null.
            get { return (className?.Length ?? 0) <= 200 ? className : className.Substring(0, 200); }
            set { className = value; }
        }
        private string funcName = "";
        public string FuncName
        {
            get { return (funcName?.Length ?? 0) <= 200 ? funcName : funcName.Substring(0, 200); }
            set { funcName = value; }
        }
        public int Duration { get; set; }
        public string UserDescription { get; set; } = "";
        public int ExcuteCount { get; set; } = 1;
        public long MinMemory { get; set; }
        public long MaxMemory { get; set; }
        public long MemoryUsage { get; set; }


        protected virtual void Dispose(bool disposing)
        { }

        public void Dispose() => Dispose(true);
    }
}
