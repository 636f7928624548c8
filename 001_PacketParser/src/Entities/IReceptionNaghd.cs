/*
 * Declares a reception row extending IParDarDet with TafsilGuid, MoeinGuid, DateM, a required
 * MasterGuid and an optional DecimalGuid.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public interface IReceptionNaghd : IParDarDet
    {
    
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        Guid? DecimalGuid { get; set; }
        DateTime DateM { get; set; }
        Guid MasterGuid { get; set; }
    }
}
