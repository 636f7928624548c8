/*
 * Data holder implementing IAbadDet with three decimal coordinates, a count, a shape type with its
 * details, an identifier and a modification time.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class Abad : IAbadDet
    {
        public decimal X { get; set; }
        public decimal Y { get; set; }
        public decimal Z { get; set; }
        public decimal Count { get; set; }
        public Shape ShapeType { get; set; }
        public ShapeInfo ShapeInformation { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
    }
}
