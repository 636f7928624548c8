/*
 * Line contract that references a GuidCheck with a Price and a required MasterGuid, plus
 * SayadiName, SayadiNationalCode and SayadiRegistered.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPardakhtCheckM : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid
    {

        Guid GuidCheck { get; set; }

        decimal Price { get; set; }

        Guid MasterGuid { get; set; }

        long SayadiNationalCode { get; set; }

        string SayadiName { get; set; }

        bool SayadiRegistered { get; set; }
    }
}
