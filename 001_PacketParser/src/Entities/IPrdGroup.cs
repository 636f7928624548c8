/*
 * Group node contract with a nullable ParentGuid, so a group may have no parent, plus Code,
 * FullCode and Level, and Slug, HTML and Pic strings. TechInfoData is a settable string, while
 * TechInfo is read-only and typed as PrdGroupTechnicalInformations, so the implementer supplies
 * it.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities
{
    public interface IPrdGroup : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid
    {

        long Code { get; set; }

        string Description { get; set; }

        long FullCode { get; set; }

        string HtmlFull { get; set; }

        string HtmlQuick { get; set; }

        int Level { get; set; }

        string Name { get; set; }

        string Pic { get; set; }

        string Slug { get; set; }

        Guid? ParentGuid { get; set; }

        bool Special { get; set; }

        string TechInfoData { get; set; }

        ServerStatusForClient ServerStatus { get; set; }

        PrdGroupTechnicalInformations TechInfo { get; }
    }
}
