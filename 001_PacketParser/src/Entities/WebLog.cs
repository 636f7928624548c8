/*
 * Records one log entry with its message, part and status. Each new instance gets its own Guid,
 * and Status starts as true.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebLog : Serializable<WebLog>, ILog
    {
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; }
        public DateTime DateM { get; set; }
        [JsonIgnore]
        public string DateSh
        {
            get
            {
                // Computed on every read and excluded from JSON. It joins the
                // Calendar.MiladiToShamsi date with DateM's culture-dependent short time.
                return Calendar.MiladiToShamsi(this.DateM) + " " + this.DateM.ToString("t");
            }
        }
        public string Message { get; set; }
        public string UserDescription { get; set; }
        public LogPartEnum LogPart { get; set; }

        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        private const int ChunckSizeKb = 100;
    }
}
