/*
 * Stored file contract that carries its raw bytes in FileContent. Alongside them it holds an
 * ENCompressedMode, a FileManagement_Parts section, a SubDirectory and an EntityGuid linking it to
 * another record.
 */
using System;

namespace PacketParser.Entities {
    public interface IFileInfo : Interfaces.IHasGuid, Interfaces.IHasModified, Interfaces.IHasStatus, Interfaces.IHasJustGuid {

        string FileName { get; set; }

        FileManagement_Parts Part { get; set; }

        string SubDirectory { get; set; }

        byte[] FileContent { get; set; }

        ENCompressedMode CompressMode { get; set; }

        Guid EntityGuid { get; set; }
    }
}
