/*
 * Posts a list of InternetUpdate entries, each pairing a Source part with a Version string, to the
 * Department/File/GetRequireFiles endpoint through HttpHelpers. The reply is a list of
 * WebFileInfo, wrapped in a ReturnedSaveFuncInfoWithValue.
 */
using System;
using System.Threading.Tasks;
using PacketParser.Entities.Interfaces;
using PacketParser.BusinessLayer;
using System.Collections.Generic;

namespace PacketParser.Entities
{

    public class InternetUpdate : IInternetUpdate{
        #region api
        private static string url = HttpHelpers.ApiUrl + "Department/File/";

        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<List<WebFileInfo>>>> GetFromApi(List<InternetUpdate> updates)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebResponse<List<WebFileInfo>>>();
            try
            {
                var webres = await HttpHelpers.PostToApi<List<WebFileInfo>, List<InternetUpdate>>(updates, url + "GetRequireFiles");
                ret.AddReturnedValue(webres);
                ret.value = webres.value;
            }
            catch (Exception ex)
            {
                // Failures, including those from the HTTP call, are logged and recorded in the
                // result rather than rethrown, so callers must inspect the result; value then
                // keeps its default.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        #endregion

        public FileManagement_Parts Source { get; set; }
        private string _version;
        /// <summary>
        /// An unset or null version reads back as an empty string.
        /// </summary>
        public string Version { get => _version ?? ""; set => _version = value; }
    }
}
