/*
 * Smallest payment line contract: Moein and Tafsil Guids, a required MasterGuid and a DateM, plus
 * IParDarDet.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPardakhtNaghd : Interfaces.IParDarDet, Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid
    {

        Guid TafsilGuid { get; set; }

        Guid MoeinGuid { get; set; }

        Guid MasterGuid { get; set; }

        DateTime DateM { get; set; }
    }
}
