/*
 * File listing contract keyed by an int through IHasIntId instead of a Guid. Version is numeric
 * while VersionTXT holds text, and CRC is a long. DateSh has no setter, so implementers supply it
 * rather than callers.
 */
using System;

namespace PacketParser.Entities {

    public interface IFileManagement : Interfaces.IHasIntId {

        long CRC { get; set; }

        DateTime DateM { get; set; }

        string DateSh { get; }

        string Description { get; set; }

        string FileName { get; set; }

        string FullURL { get; set; }

        string PageURL { get; set; }

        int PartID { get; set; }

        string Title { get; set; }

        int Version { get; set; }

        string VersionTXT { get; set; }
    }
}
