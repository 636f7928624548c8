/*
 * Holds one IAbadDet record: decimal X, Y and Z values with a Count, a shape type and its shape
 * information, a Guid identity and a Modified time. DetailID remains but is marked Obsolete.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class WebAbad : IAbadDet
    {
        public decimal X { get; set; }
        public decimal Y { get; set; }
        public decimal Z { get; set; }
        public decimal Count { get; set; }
        public Shape ShapeType { get; set; }
        public ShapeInfo ShapeInformation { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        [Obsolete]
        public int DetailID { get; set; }
    }
}
