/*
 * Holds the values one client connection is set up with: the server Url, two pairs of user names
 * and passwords, DbGuid and serial numbers, the client Version, and the compression, encryption
 * and sync choices. Every member is a plain auto-property with no default.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    /// <summary>
    /// The settings a client connects with, one per server address
    /// (GALTEMEX_WebServiceSettings.GetConnectionConfigs).
    /// </summary>
    public class ClientConfig
    {
        public string Url { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string CustomerUsername { get; set; }
        public string CustomerPassword { get; set; }
        public ENSource Source { get; set; }
        public Guid DbGuid { get; set; }
        public long AndroidIme { get; set; }
        public long LkSerial { get; set; }
        public string Version { get; set; }
        public string CpuSerial { get; set; }
        public string HardSerial { get; set; }
        public ENCompressedMode CompressedMode { get; set; }
        public EncryptionType Encryption { get; set; }
        /// <summary>
        /// False until it is set.
        /// </summary>
        public bool SyncRequested { get; set; }
    }
}
