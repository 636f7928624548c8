/*
 * Holds ten independent description strings, Desc1 to Desc10, each starting as an empty string
 * rather than null. The rest of its behaviour comes from Serializable<AdvDepartmentChatList>.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings.Advertise
{
    public class AdvDepartmentChatList : Serializable<AdvDepartmentChatList>
    {
        public string Desc1 { get; set; } = "";
        public string Desc2 { get; set; } = "";
        public string Desc3 { get; set; } = "";
        public string Desc4 { get; set; } = "";
        public string Desc5 { get; set; } = "";
        public string Desc6 { get; set; } = "";
        public string Desc7 { get; set; } = "";
        public string Desc8 { get; set; } = "";
        public string Desc9 { get; set; } = "";
        public string Desc10 { get; set; } = "";
    }
}
