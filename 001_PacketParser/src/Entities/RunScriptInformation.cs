/*
 * Plain record of a script's Crc, its last run duration, its last success time, its last error
 * text (empty by default) and a nullable success flag.
 */
using PacketParser.BusinessLayer;
using System;

namespace PacketParser.Entities
{
    public class RunScriptInformation
    {
        public long Crc { get; set; }
        public long LastExcecutionDuration { get; set; }
        public DateTime? LastSuccessExcecutionTime { get; set; }
        public string LastExcecutionError { get; set; } = "";
        public bool? LastSuccessExcecutionWasSuccess { get; set; }
    }
}
