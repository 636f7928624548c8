/*
 * Carries one timing and memory sample for a named class and function, and can travel as event
 * data. The name properties cap their length only when read. Dispose routes through an overridable
 * hook that does nothing here.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebPerfMonitor : System.EventArgs, IPerfMonitor, IDisposable
    {
        public DateTime Start { get; set; } = DateTime.Now;
        // ReSharper disable once MemberCanBePrivate.Global
        public int Max { get; set; } = int.MaxValue;

        public string UserDescription { get; set; } = "";
        public int ExcuteCount { get; set; } = 1;

        public WebPerfMonitor()
        {

        }
        public WebPerfMonitor(string funtionName)
        {
            FuncName = funtionName;
        }
        // ReSharper disable once ConvertToAutoProperty
        private string className = "";
        /// <summary>
        /// The full value is stored and only reads are capped: a 250-character name reads back as
        /// its first 200 characters, and a null name reads back as null.
        /// </summary>
        public string ClassName
        {
            get
            {
                return className?.Length > 200 ? className.Substring(0, 200) : className;
            }
            set => className = value;
        }

        /// <summary>
        /// Built from the capped getters, so it is at most 200 + 1 + 200 = 401 characters.
        /// </summary>
        public string FullName => ClassName + "." + FuncName;

        private string funcName = "";
        public string FuncName
        {
            get
            {
                return funcName?.Length > 200 ? funcName.Substring(0, 200) : funcName;
            }
            set => funcName = value;
        }

        public int Duration { get; set; }
        public int Min { get; set; }


        public long MinMemory { get; set; }

        public long MaxMemory { get; set; }

        public long MemoryUsage { get; set; }


        /// <summary>
        /// Empty hook that subclasses may override; Dispose() always passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public virtual void Dispose()
        {
            Dispose(true);
        }
    }
}
