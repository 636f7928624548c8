/*
 * Holds the name, phone, mobile, address and date tied to another record identified by AsGuid and
 * AsType, implementing ISanadPrint; Status starts as true.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.ComponentModel;

namespace PacketParser.Entities
{
    public class WebSanadPrint: ISanadPrint
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid AsGuid { get; set; }
        public Document AsType { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string Mob { get; set; }
        public DateTime DateM { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}
