/*
 * Holds the accounting web-service credentials, hub URL list and sync options, and turns them into
 * connection settings. FromString and ToString round-trip the object through the shared Json
 * helper inside a JaegerMonitor scope, logging and rethrowing any failure. GetConnectionConfigs
 * yields one ClientConfig per entry of SignalRUrlList, each carrying the NPACC user name and
 * password. When the list is null or empty, it first stores a single default URL back into the
 * property, so later reads of SignalRUrlList see that URL too.
 */
using PacketParser.Entities;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PacketParser.Settings.Accounting
{
    public class GALTEMEX_WebServiceSettings
    {
        public const string KeyName = "AccGALTEMEX_WebServiceSettings";
        public string NPACCUserName { get; set; }
        public string NPACCPassword { get; set; }
        /// <summary>
        /// Declared obsolete with the error flag set, so any code that reads or writes this
        /// property fails to compile.
        /// </summary>
        [Obsolete("moved to WebUser", true)]
        public decimal AndroidMinPishFactorSum { get; set; }
        public bool SendProductToScaleImmediately { get; set; }
        /// <summary>
        /// The attribute only describes the default; the initializer below is what puts 20 on a new
        /// instance.
        /// </summary>
        [DefaultValue(20)]
        public int NPACC_GardeshCount { get; set; } = 20;

        [DefaultValue(false)]
        public bool SendUnlimitedGardesh { get; set; }


        [DefaultValue(true)]
        public bool ShowSignalRNotif { get; set; } = true;
        private List<string> signalRUrlList;
        public List<string> SignalRUrlList
        {
            get
            {
                return signalRUrlList;
            }
            set
            {
                bool mainUrl = value != null && value.Any(s => s.ToLower() == "http://signal-hub.example:8040/hubCore".ToLower());
                signalRUrlList = value;
            }
        }


        /// <summary>
        /// On a parse failure the exception is logged with the raw input prefixed by "data:" and
        /// then rethrown unchanged.
        /// </summary>
        public static GALTEMEX_WebServiceSettings FromString(string data)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    return Json.FromJson<GALTEMEX_WebServiceSettings>(data);
                }
                catch (Exception ex)
                {
                    ex.StartErrorLog("data:" + data);
                    throw;
                }
            }
        }

        public override string ToString()
        {
            using (new JaegerMonitor())
            {
                try { return Json.ToStringJson(this); }
                catch (Exception ex) { ex.StartErrorLog(); throw; }
            }
        }
        /// <summary>
        /// Every config gets empty customer user name and password and SyncRequested set to true.
        /// The remaining values come from the arguments and the stored NPACC credentials.
        /// </summary>
        public IEnumerable<ClientConfig> GetConnectionConfigs(ENSource source, Guid dbGuid, long ime, long lkSerial, string appVersion, string cpuSerial = "", string hardSerial = "", ENCompressedMode compressedMode = ENCompressedMode.GZip, EncryptionType encryption = EncryptionType.Custom)
        {
            List<ClientConfig> clientConfigs = new List<ClientConfig>();
            try
            {
                if (SignalRUrlList == null || SignalRUrlList.Count == 0)
                {
                    SignalRUrlList = new List<string> { "http://www.signal-hub.example:8040/hubCore" };
                }
                foreach (var url in SignalRUrlList)
                {
                    clientConfigs.Add(new ClientConfig()
                    {
                        AndroidIme = ime,
                        CompressedMode = compressedMode,
                        CpuSerial = cpuSerial,
                        CustomerPassword = "",
                        CustomerUsername = "",
                        DbGuid = dbGuid,
                        Encryption = encryption,
                        HardSerial = hardSerial,
                        LkSerial = lkSerial,
                        Password = NPACCPassword,
                        UserName = NPACCUserName,
                        Version = appVersion,
                        Url = url,
                        SyncRequested = true,
                        Source = source

                    });
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed, so the caller gets whatever configs were
                // added before it, which may be an empty list.
                Log.Error(ex, "");
            }
            return clientConfigs;
        }
    }
}
