/*
 * A serializable settings record of integer counts and limits plus four string fields. The strings
 * start as empty strings, so a new instance holds no null strings, and the integers start at zero.
 */
using PacketParser.Entities;

namespace PacketParser.Settings.Advertise
{
    public class NiazKadeSettingInformation : Serializable<NiazKadeSettingInformation>
    {
        public int AdvCountInDay { get; set; }

        public int AdvCountInMonth { get; set; }

        public int DayCountForUpdateView { get; set; }
        public int DayCountForUpdateState { get; set; }
        public int DayCountForDelete { get; set; }

        public string Category1 { get; set; } = "";
        public string Category2 { get; set; } = "";
        public string Category3 { get; set; } = "";
        public string PicPath { get; set; } = "";

        public int PicCountInPerAdv { get; set; }
        public int CountAdvInIp { get; set; }
    }
}
