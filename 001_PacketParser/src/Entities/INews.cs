/*
 * News item contract with Title, QuickText and FullContent bodies, KeyWords and MetaDescription
 * strings, a PicUrl, a Category and a NewsType. DateM is non-nullable, so every item carries a
 * date.
 */
using System;

namespace PacketParser.Entities {
    public interface INews : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        string Category { get; set; }

        DateTime DateM { get; set; }

        string FullContent { get; set; }

        string KeyWords { get; set; }

        string MetaDescription { get; set; }

        string PicUrl { get; set; }

        string QuickText { get; set; }

        string Title { get; set; }

        NewsType Type { get; set; }
    }
}
