/*
 * Groups one client's identifiers, sign-in values and a batch of WebErrorLog entries into a single
 * object.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public class WebErrorLogStandard
    {
        public ENSource Source { get; set; }
        public long AndroidIme { get; set; }
        public long LkSerial { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Version { get; set; }
        public Guid DbGuid { get; set; } = Guid.Empty;
        public string CpuSerial { get; set; } = "";
        public string HardSerial { get; set; } = "";
        /// <summary>
        /// No initializer, so this stays null until a list is assigned.
        /// </summary>
        public List<WebErrorLog> ErrorLogs { get; set; }
    }
}
