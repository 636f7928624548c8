/*
 * Issue report entity with display helpers and static methods that load, delete and save reports
 * through the web API. Each method logs exceptions instead of throwing them. The display strings
 * are computed on each read from the stored date and enum values.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class WebIssueReporting : IWebIssueReporting
    {
        public Guid GUID { get; set; }
        public ENSource Source { get; set; }
        public string Version { get; set; }
        public DateTime InsertDate { get; set; }
        public string Title { get; set; }
        public string Discription { get; set; }
        public Guid CashierGuid { get; set; }
        public EnIssueReportingLevel Level { get; set; }
        public EnIssueReportingStatus Status { get; set; }
        public string ShInsertDate { get { return Calendar.MiladiToShamsi(InsertDate); } }
        public string SourceForDisplay { get { return Utilities.GetDisplay(Source); } }
        public string LevelForDisplay { get { return Utilities.GetDisplay(Level); } }
        public string StatusForDisplay { get { return Utilities.GetDisplay(Status); } }
        public string CashierName { get; set; }
        /// <summary>
        /// Returns null both when the API reports an error and when the call throws; only a
        /// successful response yields its Data list. The default timeout is 1500 milliseconds.
        /// </summary>
        public static async Task<List<WebIssueReporting>> GetAllAsync(string url = "http://api.example/issuereporting/getall", CancellationToken token = default, int timeOut = 1500)
        {
            try
            {
                var outPut = await PacketParser.HttpHelpers.GetFromApi<List<WebIssueReporting>>(url, token, timeOutMilliSeconds: timeOut);
                if (outPut.HasError) return null;
                return outPut.value.Data;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }
            return null;
        }
        /// <summary>
        /// Posts only the Guid to the delete endpoint. An exception becomes a ReturnedSaveFuncInfo
        /// carrying it, so the caller always gets a result object.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteAsync(Guid guid, string url = "http://api.example/issuereporting/delete", CancellationToken token = default, int timeOut = 1500)
        {
            try
            {
                return await PacketParser.HttpHelpers.PostToApi<Guid>(guid, url);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return new ReturnedSaveFuncInfo().AddReturnedValue(ex);
            }
        }
        /// <summary>
        /// Posts the whole item; failures come back the same way as in DeleteAsync, as a result
        /// object holding the exception.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveAsync(WebIssueReporting item, string url = "http://api.example/issuereporting/save", CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            try
            {
                return await PacketParser.HttpHelpers.PostToApi<WebIssueReporting>(item, url);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return new ReturnedSaveFuncInfo().AddReturnedValue(ex);
            }
        }

    }
}
