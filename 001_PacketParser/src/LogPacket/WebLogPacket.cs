/*
 * Data shapes for packet logging: WebLogPacket holds one logged packet, and WebLogPacketSum holds
 * a summary row with totals plus read-only string properties that format dates, durations, byte
 * sizes and packet names for display.
 */
namespace PacketParser.LogPacket
{
    using System;

    using PacketParser.Entities;

    public class WebLogPacket
    {
        public long Id { get; set; }
        public DateTime Date { get; set; }
        public WebContextHolder Context { get; set; }
        public string ConnectionUniqueId { get; set; }
        public int DepId { get; set; }
        public long HashId { get; set; }
        public long PacketLengh { get; set; }
        public short PacketType { get; set; }
        public short PacketAction { get; set; }
        public string PacketRefrenced { get; set; }
        public bool IsProcess { get; set; }
        public bool IsSentPacket { get; set; }
        public string ExteraDataForDebug { get; set; }

    }

    public class WebLogPacketSum
    {

        public int DepId { get; set; }
        public int HashId { get; set; }
        public DateTime StartDate { get; set; }
        public string StartDateString
        {
            get { return Calendar.MiladiToCalture(StartDate); }
        }
        /// <summary>
        /// No zero padding, so 9 hours 5 minutes 3 seconds shows as 9:5:3.
        /// </summary>
        public string StartTimeString
        {
            get { return StartDate.Hour + ":" + StartDate.Minute + ":" + StartDate.Second; }
        }
        /// <summary>
        /// The span is added to the zero DateTime and shown with the current culture's long time
        /// pattern, so 90 seconds appears as the time of day one minute thirty seconds past
        /// midnight; a span of one second or less gives 00:00:00 and any exception gives an empty
        /// string.
        /// </summary>
        public string LenDateString
        {
            get
            {
                try
                {
                    var diffTime = EndDate.Subtract(StartDate);
                    return diffTime > new TimeSpan(0, 0, 1) ? new DateTime().Add(diffTime).ToLongTimeString() : "00:00:00";
                }
                catch
                {
                    return "";
                }
            }
        }
        public DateTime EndDate { get; set; }
        public string EndDateString
        {
            // Date text from the calendar conversion, two spaces, then unpadded
            // hour:minute:second.
            get { return Calendar.MiladiToCalture(EndDate) + "  " + EndDate.Hour +":" +  EndDate.Minute + ":" + EndDate.Second; }
        }

        public long SumSentClientPacketLengh { get; set; }
        /// <summary>
        /// Bytes are divided by 1024 twice and shown with two decimals and group separators, then a
        /// unit label: 3145728 gives 3.00.
        /// </summary>
        public string SumSentClientPacketLenghString
        {
            get { return string.Format("{0:n2}", (SumSentClientPacketLengh / 1024.0 / 1024.0)) + "  مگابایت  "; }
        }
        public int ClientSentPacketCount { get; set; }

        public long SumServerReceivedPacketLengh { get; set; }
        public string SumServerReceivedPacketLenghString
        {
            get { return string.Format("{0:n2}", (SumServerReceivedPacketLengh / 1024.0 / 1024.0)) + "  مگابایت  "; }
        }
        public int ServerReceivedPacketCount { get; set; }
        public string ConnectionUniqueId { get; set; }
        public PacketType PacketType { get; set; }
        public PacketAction PacketActgion { get; set; }
        public string PacketTypeString
        {
            get
            {
                return ((PacketType)PacketType).GetDisplay();
            }
        }
        public short PacketAction { get; set; }

        /// <summary>
        /// Name lookup is left to Packet.GetPacketActionName with the type and the raw action
        /// number.
        /// </summary>
        public string PacketActionString
        {
            get { return GetStringPacketAction(); }
        }
        /// <summary>
        /// Excluded from JSON and XML serialization.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string HexColor { get; set; }

        private string GetStringPacketAction()
        {
            return PacketParser.Packet.GetPacketActionName((PacketType)PacketType, PacketAction);
        }

        /// <summary>
        /// Builds a new list of nine hex color strings on each call, so changes one caller makes do
        /// not reach another.
        /// </summary>
        public static System.Collections.Generic.List<string> HexColorList()
        {
            return new System.Collections.Generic.List<string>()
            {
                "#008000",
                "#00FF00",
                "#00BFFF",
                "#FF0000",
                "#DC143C",
                "#DB7093",
                "#D2691E",
                "#FF7F50",
                "#DAA520"
            };
        }
    }
}
