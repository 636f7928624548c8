/*
 * Plain data record for one WebResid entry implementing IResid. It holds its dates, State, the
 * amounts Price, Qt, Beyane and Mandeh, product model, colour and serial, the text fields Problems
 * and Darkhast, and optional Guid links.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class WebResid : IResid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public long ID2 { get; set; }
        public DateTime DateM { get; set; }
        public string Description { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
        /// <summary>
        /// The nullable Guids GuidVahed, PrdGuid, TafsilGuid and CashierGuid may be absent; null
        /// means no linked record.
        /// </summary>
        public Guid? GuidVahed { get; set; }
        public ResidState State { get; set; }
        public decimal Price { get; set; }
        public decimal Qt { get; set; }
        public decimal Beyane { get; set; }
        public decimal Mandeh { get; set; }
        public Guid? PrdGuid { get; set; }
        public string PrdModel { get; set; }
        public string PrdColor { get; set; }
        public string PrdSerial { get; set; }
        public Guid? TafsilGuid { get; set; }
        public string Problems { get; set; }
        public string Darkhast { get; set; }
        public short StatusId { get; set; }
        public Guid? CashierGuid { get; set; }
        /// <summary>
        /// Status starts true for new instances, matching the DefaultValue attribute.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

    }

}
