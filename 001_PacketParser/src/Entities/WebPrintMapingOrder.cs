/*
 * Serializable row pairing a user with a print type, title and count; StrPrintType is recomputed
 * from PrintType on every read, so it cannot drift from it.
 */
using System;
using System.Text.Json;

namespace PacketParser.Entities
{
    public class WebPrintMapingOrder: Serializable<WebPrintMapingOrder>
    {
        public int UserId { get; set; }
        public string StrUserName { get; set; }
        public PrintType PrintType { get; set; }

        public string StrPrintType
        {
            get { return Utilities.GetDisplay(this.PrintType); }
        }

        public string Title { get; set; }
        public short Count { get; set; }
    }
}
