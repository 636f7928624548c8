/*
 * Holds one client session's login record: login and disconnect timestamps with their text forms,
 * the connecting address, user and customer credentials, source, version data and identifiers. It
 * derives from Serializable, and the three text properties marked XmlIgnore and JsonIgnore are
 * computed on read and left out of XML and JSON output. LoadFromLoginExtention fills the
 * credential, version and source fields from a LoginExtention. The timestamps and the remaining
 * identifiers are set by callers.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class ClientLoginHistory : Serializable<ClientLoginHistory> , Interfaces.IClientLoginHistory
    {
        public DateTime? LoginDateM { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public string LoginTimeStr
        {
            get
            {
                if (LoginDateM != null)
                    return $"{LoginDateSh}  {LoginDateM.Value.ToString("HH:mm:ss")}";
                else
                    return LoginDateSh;
            }
        }

        public string LoginDateSh { get => Calendar.MiladiToCalture(LoginDateM); }
        public DateTime? DisconnectDateM { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public string DisconnectTimeStr
        {
            get
            {
                if (DisconnectDateM != null)
                    return $"{DisconnectDateSh}  {DisconnectDateM.Value.ToString("HH:mm:ss")}";
                else
                    return DisconnectDateSh;
            }
        }

        public string DisconnectDateSh { get => Calendar.MiladiToCalture(DisconnectDateM); }
        public string DisconnectDescription { get; set; }
        public string Ip { get; set; }
        public long HashId { get; set; }
        public string Username { get; set; }
        public string Pass { get; set; }
        public short DepId { get; set; }
        public string CusUserName { get; set; }
        public string CusPass { get; set; }
        public Guid CusGuid { get; set; }

        public ENSource Source { get; set; }
        [XmlIgnore]
        [JsonIgnore]
        public string SourceStr
        {
            get
            {
                return Source.GetDisplay();
            }
        }
        public string Version { get; set; }
        public string ClientVersion { get; set; }
        public string CpuSerial { get; set; }
        public long AndroidIme { get; set; }

        public Guid DbGuid { get; set; }

        public string ConnectionUniqueId { get; set; }

        /// <summary>
        /// Copies fields from the login data. A null argument leaves this record unchanged. Missing
        /// strings become "", a missing source becomes ENSource.None, and a missing UserInfo gives
        /// DepId 0. Exceptions are logged, not rethrown, so some fields may already be assigned
        /// when it stops.
        /// </summary>
        public void LoadFromLoginExtention(LoginExtention eConnectionData)
        {
            try
            {
                if (eConnectionData != null)
                {
                    ClientVersion = eConnectionData?.ClientVersion.ToString() ?? "";
                    Version = eConnectionData?.Version ?? "";
                    CpuSerial = eConnectionData?.CpuSerial ?? "";
                    Username = eConnectionData?.Username ?? "";
                    Pass = eConnectionData.Password ?? "";
                    CusUserName = eConnectionData.CustomerUsername ?? "";
                    CusPass = eConnectionData.CustomerPassword ?? "";
                    Source = eConnectionData?.Source ?? ENSource.None;
                    DepId = eConnectionData.UserInfo?.DepId ?? 0;
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
