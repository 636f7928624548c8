/*
 * Wraps the service's report-generator endpoints in static async calls that never throw. Each call
 * builds a result object, appends an action name to the shared Url, and folds either the
 * HttpHelpers response or a caught exception into that result. The get and save calls also open a
 * JaegerMonitor scope that is disposed when the method returns. Callers test HasError on the
 * returned object instead of catching, and value is filled only when no error was recorded.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel.ReportGenerator
{
    public class ReportGeneratorClient
    {
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebReportGenerator>>> GetAllAsync(ReportGeneratorFilter model,string userName, string password,CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebReportGenerator>>();
            using var monitor = new JaegerMonitor(nameof(GetAllAsync));
            try
            {
                var url = Url + "GetAll";
                var results = await HttpHelpers.PostToApi<ApiResponseModel<List<WebReportGenerator>>, ReportGeneratorFilter>(model, url);
                ret.AddReturnedValue(results);
                // AddReturnedValue runs first so that HasError reflects the response before Data
                // is dereferenced. Two Data levels are read because the payload is an
                // ApiResponseModel nested inside the helper's wrapper.
                if (!ret.HasError)
                {
                    ret.value = results.value.Data.Data;
                }

            }
            catch (Exception exp)
            {
                // The exception is logged, then recorded in ret, so the caller gets a result
                // rather than a thrown error.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            return ret;
        
        }
        public static async Task<ReturnedSaveFuncInfoWithValue<WebReportGenerator>> GetAsync(Guid pGuid)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebReportGenerator>();
            using var monitor = new JaegerMonitor(nameof(GetAsync));
            try
            {
                var url = Url + "Get";
                var dic = new Dictionary<string, string> { 
                                                                {"Guid",pGuid.ToString()},
                                                                 };
                var results = await HttpHelpers.GetFromApi<WebReportGenerator>(url, default, 3, dic);
                ret.AddReturnedValue(results);
                // The response type here is WebReportGenerator itself, so only one Data level is
                // unwrapped.
                if (!ret.HasError)
                {
                    ret.value = results.value.Data;
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            return ret;
        }

        /// <summary>
        /// Evaluated once, when the type is first used, so later changes to HttpHelpers.ApiUrl are
        /// not picked up. For example, GetAllAsync requests ApiUrl +
        /// "Report/ReportGenerator/GetAll".
        /// </summary>
        private static string Url = HttpHelpers.ApiUrl + "Report/ReportGenerator/";

        public static async Task<ReturnedSaveFuncInfo> SaveAsync(WebReportGenerator item, ENSource source, string userName, string password, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            using var monitor = new JaegerMonitor(nameof(SaveAsync));
            try
            {
                #region Validation
                // The token is checked only once, before posting. If it is already cancelled, the
                // error is recorded and the HasError test below skips the request.
                if(token.IsCancellationRequested)
                    ret.AddErrorTokenIsCancelled("", "", nameof(SaveAsync));

                #endregion

                if (!ret.HasError)
                {

                    var url = Url + "Save";
                    // This call uses the admin-token post with the caller's credentials and
                    // source, and the SaveResponse only sets ret's error state.
                    var results = await HttpHelpers.PostToApiByAdminToken<SaveResponse, WebReportGenerator>(item, url, userName, password, source);
                    ret.AddReturnedValue(results);
                }
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            return ret;
        }
        public static async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, string userName, string pass)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var url = Url + "Delete";
                var dic = new Dictionary<string, string>{
                                                            {"Guid",guid.ToString()}
                                                             };
                // Only the success or error state from the bool response is kept, because
                // ReturnedSaveFuncInfo carries no value.
                ret.AddReturnedValue(await HttpHelpers.GetFromApi<bool>(url, userName, pass, headers: dic));
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                ret.AddReturnedValue(exp);
            }
            return ret;
        }
    }

}
