/*
 * Link entry contract grouped by Category and placed under a required ParentGuid. It has a short
 * Order value, an Enable flag, and Url, Target, Style and Icon strings.
 */
using System;

namespace PacketParser.Entities {
    public interface IHyperLink : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        string Category { get; set; }

        bool Enable { get; set; }

        string Icon { get; set; }

        short Order { get; set; }

        Guid ParentGuid { get; set; }

        string Style { get; set; }

        string Target { get; set; }

        string Title { get; set; }

        string Url { get; set; }
    }
}
