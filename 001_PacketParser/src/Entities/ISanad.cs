/*
 * Declares a sanad header with Id, date, description, SanadSt, user, source, type, status id and
 * temp flag. Debit and Credit are get-only, so this interface lets callers read the totals but not
 * assign them.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface ISanad : IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IHasSanadNo
    {
        int Id { get; set; }
        DateTime DateM { get; set; }
        string Description { get; set; }
        SanadSt SanadSt { get; set; }
        Guid UserGuid { get; set; }
        decimal Debit { get; }
        decimal Credit { get; }
        ENSource Source { get; set; }
        SanadType SanadType { get; set; }
        short StatusId { get; set; }
        bool IsTemp { get; set; }
    }
}
