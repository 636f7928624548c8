/*
 * Declares a record with a get-only DateM, a settable BaseDateM, Sood_Percent, and TafsilGuid and
 * SanadGuid links with a SanadSt type.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;

    public interface IRasGiri : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        DateTime DateM { get; }
        DateTime BaseDateM { get; set; }
        decimal Sood_Percent { get; set; }
        Guid TafsilGuid { get; set; }
        Guid SanadGuid{ get; set; }
        SanadSt SanadType{ get; set; }
    }
}
