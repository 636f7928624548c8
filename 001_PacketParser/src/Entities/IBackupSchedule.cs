/*
 * Schedule contract with a title, connection string, hour, date and paths; CreatePath is get-only,
 * and nothing here limits Houre to a 0 to 23 range.
 */
using PacketParser.Entities.Interfaces;
using System;


namespace PacketParser.Entities
{
    public interface IBackupSchedule : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        string Title { get; set; }
        
        #region Property

        String ConnectionString { get; set; }

        Int32 Houre { get; set; }
       
        DateTime CreateDate { get; set; }
        String BackupPath { get; set; }

        String CreatePath { get; }

        #endregion
    }
}
