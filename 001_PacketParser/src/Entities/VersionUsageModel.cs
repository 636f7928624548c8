/*
 * Usage report row for one version and source, with a derived numeric version, a display name and
 * Shamsi-formatted dates. A static loader fetches the whole report from the web API.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using static PacketParser.Utilities;
namespace PacketParser.Entities
{
    public class VersionUsageModel
    {
        public string Version { get; set; }
        /// <summary>
        /// Derived from Version through VersionStringToLong on every read, so it follows any later
        /// change to Version.
        /// </summary>
        public long VersionLong { get { return Utilities.VersionStringToLong(Version, false); } }
        public ENSource Source { get; set; }
        public string SourceForDisplay { get { return Utilities.GetDisplay(Source); } }
        public int Count { get; set; }
        public int DayOfUsage { get; set; }
        public int AverageDays { get; set; }
        public DateTime PublishDate { get; set; }
        public string PublishDateSh { get { return Calendar.MiladiToShamsi(PublishDate); } }
        public DateTime LastDate { get; set; }
        public string LastDateSh { get { return Calendar.MiladiToShamsi(LastDate); } }
        public int CriticalBugCount { get; set; }
        public int HighBugCount { get; set; }
        public int MediumBugCount { get; set; }
        public int LowBugCount { get; set; }
        /// <summary>
        /// Returns the Data of the API response. Any exception from the call or from reading the
        /// response is logged and turned into null, so callers must handle a null list. The timeout
        /// is in milliseconds, 15000 by default.
        /// </summary>
        public static async Task<List<VersionUsageModel>> GetAllReportAsync(string url = "http://api.example/versionusage/getallreport", int timeout = 15000, CancellationToken token = default)
        {
            try
            {
                return (await PacketParser.HttpHelpers.GetFromApi<List<VersionUsageModel>>(url, token, timeOutMilliSeconds: timeout)).value.Data;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
            return null;
        }

    }
}
