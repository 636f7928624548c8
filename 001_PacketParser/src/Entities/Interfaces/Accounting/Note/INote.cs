/*
 * Note with Title and Text, DateM and DateSarResidM, a NotePirority, a required GroupGuid, a
 * NoteDisplayState, a nullable CashierGuid, and an optional entity given by EntityGuid and
 * HesabType EntityType.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Note
{
    public interface INote : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Title { get; set; }
        string Text { get; set; }
        DateTime DateM { get; set; }
        DateTime DateSarResidM { get; set; }
        NotePirority Pirority { get; set; }
        Guid? CashierGuid { get; set; }
        Guid GroupGuid { get; set; }
        Guid? EntityGuid { get; set; }
        HesabType? EntityType { get; set; }
        NoteDisplayState DisplayState { get; set; }
    }
}
