/*
 * Named unit contract with a DecimalSales flag, a ServerStatusForClient and a nullable TaxUnitGuid
 * that may be left empty.
 */
using System;

namespace PacketParser.Entities {
    public interface IPrdVahed : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        string Description { get; set; }

        string Name { get; set; }

        ServerStatusForClient ServerStatus { get; set; }

        bool DecimalSales { get; set; }

        Guid? TaxUnitGuid { get; set; }
    }
}
