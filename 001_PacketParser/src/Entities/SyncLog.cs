/*
 * Holds one sync record: its time, sync details, connection flag and status, which starts as
 * Syncing. The short-named properties in the Obsolete region read and write the same values as the
 * full-named ones.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    public class SyncLog
    {
        public DateTime Date { get; set; }
        public SyncInformation SyncInfo { get; set; }
        public bool IsConected { get; set; }
        public SyncStatus SyncStatus { get; set; } = SyncStatus.Syncing;

        #region Obsolete
        public DateTime D { get => Date; set => Date = value; }
        public SyncInformation SI { get => SyncInfo; set => SyncInfo = value; }
        /// <summary>
        /// This DefaultValue matches the initializer on SyncStatus. Keep the two equal, because a
        /// serializer that omits default values relies on the initializer to restore Syncing.
        /// </summary>
        [DefaultValue(SyncStatus.Syncing)]
        public SyncStatus SC { get => SyncStatus; set => SyncStatus = value; }
        public bool IC { get => IsConected; set => IsConected = value; }
        public string Ip { get; set; } = "";
        #endregion
    }
}
