/*
 * Plain record of one WebRasGiriDet entry implementing IRasGiriDet, holding a Guid, modification
 * time, Price, Enheraf, Description and DateM, with Status starting true.
 */
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class WebRasGiriDet : IRasGiriDet
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public decimal Price { get; set; }
        public decimal Enheraf { get; set; }
        public string Description { get; set; }
        public DateTime DateM { get; set; }
        /// <summary>
        /// The initializer makes new instances true, and DefaultValue(true) tells serializers that
        /// honour it to treat true as the default.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }

}
