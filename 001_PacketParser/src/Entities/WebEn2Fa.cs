/*
 * Holds LName and FName together with a Guid, a modified time and a status for IEn2Fa; it has no
 * logic.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
#nullable enable
namespace PacketParser.Entities
{
    public class WebEn2Fa: IEn2Fa
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string? LName { get; set; }
        public string? FName { get; set; }
        public bool Status { get; set; }
    }
}
