/*
 * Holds scale connection and behavior options and converts them to and from JSON text. FromString
 * deserializes with FromJson and rethrows after logging. ToString serializes with ToStringJson and
 * returns an empty string on failure. BaseHubAddress and BaseHubPort each turn one specific stored
 * value into the declared default when read.
 */
using PacketParser.Entities;
using System;
using System.ComponentModel;

using JaegerMonitor = PacketParser.Entities.JaegerMonitor;

namespace PacketParser.Settings.Accounting
{
    public class ScaleSettings
    {
        public const string KeyName = "Acc_ScaleSettings";

        [Obsolete("Use From CashierSettings", true)]
        [DefaultValue(false)]
        public bool ScaleListenEnable { get; set; }

        [DefaultValue(true)]
        public bool Network { get; set; } = true;

        [DefaultValue(true)]
        public bool ScaleNewFactorAfterSave { get; set; } = true;

        [DefaultValue(true)]
        public bool ShowScaleNotification { get; set; } = true;

        private string baseHubAddress = "0.0.0.0";
        [DefaultValue("0.0.0.0")]
        public string BaseHubAddress
        {
            get
            {
                // The comparison runs after ToLower, so any casing of the http loopback value
                // reads back as the field default. A null field stays null, because ?. yields null
                // and the comparison is false.
                if (baseHubAddress?.ToLower() == "http://127.0.0.1")
                    return "0.0.0.0";
                return baseHubAddress;
            }
            set { baseHubAddress = value; }
        }

        /// <summary>
        /// The field starts at 5000, and the getter reports that as 7401, so a fresh instance reads
        /// 7401 in line with its DefaultValue. A stored 5000 can never be read back as 5000.
        /// </summary>
        private int _baseHubPort = 5000;
        [DefaultValue(7401)]
        public int BaseHubPort
        {
            get
            {
                if (_baseHubPort == 5000)
                    return 7401;
                return _baseHubPort;
            }
            set
            {
                _baseHubPort = value;
            }
        }

        public string SqlServerConnectionString { get; set; }

        public int Interval { get; set; }

        [DefaultValue(false)]
        public bool ScaleVazn { get; set; }

        public ConnectionType ScaleConnectionType { get; set; }

        public string ScaleData { get; set; }

        public string ScaleCom { get; set; }

        public string CbScaleComBaudRate { get; set; }

        public EnPriceType DefPrice { get; set; }

        /// <summary>
        /// A parse failure is logged and then rethrown, so callers must handle it. The
        /// JaegerMonitor is disposed when the method exits, whether it succeeds or throws.
        /// </summary>
        public static ScaleSettings FromString(string data)
        {
            using var jm = new JaegerMonitor();


            try
            {
                return data.FromJson<ScaleSettings>();
                
            }
            catch (System.Exception e)
            {

                Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                throw;
            }
        }


        /// <summary>
        /// Failures are logged and produce an empty string instead of an exception, unlike
        /// FromString, which rethrows.
        /// </summary>
        public override string ToString()
        {
            using var jm = new JaegerMonitor();


            try
            {
                return this.ToStringJson(false);
                
            }
            catch (System.Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e);
                return "";
            }
        }
    }
}
