/*
 * Holds automatic backup options; BackupTimeBetween and BackupPath normalize their values when
 * they are read or written.
 */
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class BackUpSettings
    {
        int _backupTimeBetween;

        [DefaultValue(true)]
        public bool EnableAutoBackup { get; set; } = true;

        [DefaultValue(true)]
        public bool EnableAutoBackupAllPartions { get; set; } = true;

        [DefaultValue(true)]
        public bool EnableZipBackup { get; set; } = true;

        /// <summary>
        /// The setter raises anything below 3 to 3 (1 becomes 3). The getter returns 30 only while
        /// the field is zero or negative, which can happen only before any set.
        /// </summary>
        public int BackupTimeBetween
        {
            get
            {
                if (_backupTimeBetween <= 0)
                    return 30;
                return _backupTimeBetween;
            }
            set
            {
                if (value < 3)
                    value = 3;
                _backupTimeBetween = value;
            }
        }

        string backupPath;
        public string BackupPath
        {
            get
            {
                if (string.IsNullOrEmpty(backupPath))
                {
                    // Built on the first read while empty and then cached. If the resource manager
                    // is null, the interpolation gives just "c:\".
                    backupPath = $"c:\\{ResourceManagement.TextBrandResourceManagement?.DefaultBackUPFolderName}";
                }
                return backupPath;
            }
            set { backupPath = value; }
        }
    }
}
