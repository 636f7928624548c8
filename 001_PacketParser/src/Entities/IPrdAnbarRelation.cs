/*
 * Links PrdGuid to AnbarGuid with a decimal Amount and Min. It has no Guid identity of its own,
 * only IHasModified.
 */
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public interface IPrdAnbarRelation : IHasModified
    {
        decimal Amount { get; set; }

        Guid AnbarGuid { get; set; }

        Guid PrdGuid { get; set; }

        decimal Min { get; set; }
    }
}
