/*
 * Holds ten independent city strings, City1 to City10, each starting as an empty string rather
 * than null. The rest of its behaviour comes from Serializable<AdvDepartmentChatCity>.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings.Advertise
{
    public class AdvDepartmentChatCity : Serializable<AdvDepartmentChatCity>
    {
        public string City1 { get; set; } = "";
        public string City2 { get; set; } = "";
        public string City3 { get; set; } = "";
        public string City4 { get; set; } = "";
        public string City5 { get; set; } = "";
        public string City6 { get; set; } = "";
        public string City7 { get; set; } = "";
        public string City8 { get; set; } = "";
        public string City9 { get; set; } = "";
        public string City10 { get; set; } = "";
    }
}
