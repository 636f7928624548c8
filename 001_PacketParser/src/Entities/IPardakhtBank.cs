/*
 * Payment line contract with a Number, a required MasterGuid, Moein and Tafsil Guids and an
 * optional DecimalGuid. It also implements IParDarDet and IHasWage.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPardakhtBank : Interfaces.IParDarDet, Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid, Interfaces.Accounting.Khazane.IHasWage
    {
        DateTime DateM { get; set; }

        string Number { get; set; }

        Guid TafsilGuid { get; set; }

        Guid MoeinGuid { get; set; }

        Guid? DecimalGuid { get; set; }

        Guid MasterGuid { get; set; }

    }
}
