/*
 * Property contract for one backup log entry: identifiers, timestamps, state, path, message, retry
 * count, checksum and file details, plus two get-only members.
 */
using System;
using System.IO;


namespace PacketParser.Entities
{
    public interface IBackupLog
    {
        #region Properties

        Guid Id { get; set; }

        Guid DPId { get; set; }

        Guid FileId { get; set; }

        DateTime LastBackup { get; set; }

        BackupState Status { get; set; }

        String Path { get; set; }

        DateTime LastStateChange { get; set; }

        String Message { get; set; }

        /// <summary>
        /// RetryCount is Int16, so its range ends at 32767.
        /// </summary>
        Int16 RetryCount { get; set;
        }

        Int64 TotalCrc { get; set; }

        String URL { get; set; }

        String FileName { get; set; }

        BackupType BackupType { get; set; }

        Boolean IsDelete { get; set; }

        
        #endregion

        /// <summary>
        /// FileSize is a string and, like PathExists, has no setter, so callers cannot assign it
        /// through this interface.
        /// </summary>
        String FileSize { get;  }

        bool PathExists { get;}

    }
}
