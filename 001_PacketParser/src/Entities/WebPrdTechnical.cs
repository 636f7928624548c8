/*
 * Plain data record for one technical entry of a product, linked by ProductGuid, with a code, a
 * name and a numeric TechnicalType; new instances start with Status true.
 */
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;
using System.Text.Json;

namespace PacketParser.Entities
{
    public class WebPrdTechnical : IPrdTechnical
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public short TechnicalType { get; set; }
        public Guid ProductGuid { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}
