/*
 * Print style settings with a name, a delay, print and connection kinds, a connection value and an
 * HTML body.
 */
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    public class AndroidPrintStyle
    {
        public string Name { get; set; }
        public int Delay { get; set; }
        public PrintType PrintType { get; set; }
        public PrintFormat PrintFormat { get; set; }
        public ConnectoinType ConnectoinType { get; set; }
        public string ConnectionValue { get; set; }
        public string Html { get; set; }
        /// <summary>
        /// Excluded when Newtonsoft.Json serializes this object, so the user id never appears in
        /// the JSON.
        /// </summary>
        [JsonIgnore]
        public int UserId { get; set; }
    }
}
