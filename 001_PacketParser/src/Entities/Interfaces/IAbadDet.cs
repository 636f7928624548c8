/*
 * Contract for one dimensioned item with X, Y and Z decimal sizes, a count, a Shape kind and its
 * ShapeInfo. It declares Guid and Modified directly instead of taking them from the IHas*
 * interfaces.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IAbadDet
    {
        decimal X { get; set; }
        decimal Y { get; set; }
        decimal Z { get; set; }
        decimal Count { get; set; }
        Shape ShapeType { get; set; }
        ShapeInfo ShapeInformation { get; set; }
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
    }
}
