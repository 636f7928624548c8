/*
 * Fetches and saves web push notifications through a remote HTTP API under the
 * WebPushNotification/ path. Both read methods create a new HttpClient for each call and send
 * every parameter as a request header rather than in the URL: source, date, credentials and, for
 * GetAll, a row limit. They then issue a GET and deserialize a JSON list when the call succeeds.
 * Failures are not thrown to the caller: HTTP error codes, timeouts and other exceptions are
 * folded into the returned result object. That object's value starts as an empty list, so callers
 * see a non-null list even when the call fails. Save validates the model locally before posting
 * it.
 */
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using PacketParser.Entities;
using PacketParser.Entities.Global;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace PacketParser.Global.PushNotification
{
    public class WebPushNotificationClient
    {
        /// <summary>
        /// The trailing slash matters: relative paths such as "GetAll" resolve to Url + "GetAll",
        /// whereas without it the last path segment would be replaced instead of extended.
        /// </summary>
        private static string Url = HttpHelpers.ApiUrl + "WebPushNotification/";
        /// <summary>
        /// Returns notifications changed since ModifiedDate for one source; on a non-success
        /// status, value stays the empty list created below and the result carries the error.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebPushNotification>>> GetFromApi(DateTime ModifiedDate, ENSource Source)
        {
            ReturnedSaveFuncInfoWithValue<List<WebPushNotification>> ret = new ReturnedSaveFuncInfoWithValue<List<WebPushNotification>>() { value = new List<WebPushNotification>() };
            using var monitor = new JaegerMonitor();
            try
            {
                using HttpClient clientHttp = new HttpClient() { BaseAddress = new Uri(Url) };
                // The enum is sent as its numeric value, so a member whose value is 2 goes out as
                // "2", not as its name.
                clientHttp.DefaultRequestHeaders.Add("Source", ((short)Source).ToString());
                // DateTime.ToString() uses the current culture's format, so the server has to
                // parse dates in that same format.
                clientHttp.DefaultRequestHeaders.Add("ModifiedDate", ModifiedDate.ToString());
                clientHttp.DefaultRequestHeaders.Add("userName", "YOUR_API_USER");
                clientHttp.DefaultRequestHeaders.Add("password", "YOUR_API_PASSWORD");
                // ResponseHeadersRead returns as soon as the headers arrive; the body is read
                // afterwards by ReadJsonResponseAsync while clientHttp is still alive in this
                // scope.
                HttpResponseMessage response = await clientHttp.GetAsync("GetAll", HttpCompletionOption.ResponseHeadersRead);
                if (response.IsSuccessStatusCode)
                {
                    ret.value = await HttpHelpers.ReadJsonResponseAsync<List<WebPushNotification>>(response);
                }
                else
                {
                    // AddReturnedHttpStatusCode may not flag every status code as an error; the
                    // HasError check ensures a failed response is never handed back looking like a
                    // success.
                    ret.AddReturnedHttpStatusCode(response.StatusCode);
                    if (!ret.HasError)
                    {
                        ret.AddError(EnSystem.Web, response.StatusCode.ToString());
                    }
                }
            }
            catch (OperationCanceledException ex) { ret.AddReturnedValue(ex); }//این خطا در هنگام تایم اوت رخ می دهد
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                // Only unexpected exceptions reach the log; cancellations are stored in the result
                // without logging, and thread aborts are rethrown untouched.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// تا زمان اکسپایر شدن
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebPushNotification>>> GetAll(DateTime ExpireDate, ENSource Source, short top = 500)
        {
            // Same flow as GetFromApi, but it filters by ExpireDate, caps the rows through the Top
            // header (default 500) and takes credentials from DepClient.
            ReturnedSaveFuncInfoWithValue<List<WebPushNotification>> ret = new ReturnedSaveFuncInfoWithValue<List<WebPushNotification>>() { value = new List<WebPushNotification>() };
            using var monitor = new JaegerMonitor();
            try
            {
                using HttpClient clientHttp = new HttpClient() { BaseAddress = new Uri(Url) };
                clientHttp.DefaultRequestHeaders.Add("Source", ((short)Source).ToString());
                clientHttp.DefaultRequestHeaders.Add("ExpireDate", ExpireDate.ToString());
                clientHttp.DefaultRequestHeaders.Add("userName", DepClient.UserName);
                clientHttp.DefaultRequestHeaders.Add("password", DepClient.Pass);
                clientHttp.DefaultRequestHeaders.Add("Top", top.ToString());
                HttpResponseMessage response = await clientHttp.GetAsync("GetAllbyExpire", HttpCompletionOption.ResponseHeadersRead);
                if (response.IsSuccessStatusCode)
                {
                    ret.value = await HttpHelpers.ReadJsonResponseAsync<List<WebPushNotification>>(response);
                }
                else
                {
                    ret.AddReturnedHttpStatusCode(response.StatusCode);
                    if (!ret.HasError)
                    {
                        ret.AddError(EnSystem.Web, response.StatusCode.ToString());
                    }
                }
            }
            catch (OperationCanceledException ex) { ret.AddReturnedValue(ex); }//این خطا در هنگام تایم اوت رخ می دهد
            catch (System.Threading.ThreadAbortException) { throw; }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Validation errors from CheckValidation stop the call before any network traffic.
        /// Otherwise the model is posted to Url + "Save" with DepClient credentials as headers, and
        /// the outcome is merged into the result. Any exception, cancellation included, is logged
        /// here.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Save(WebPushNotification model)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                ret.AddReturnedValue(model.CheckValidation());
                if (ret.HasError)
                {
                    return ret;
                }
                Dictionary<string, string> header = new Dictionary<string, string>();
                header.Add("UserName", DepClient.UserName);
                header.Add("Password", DepClient.Pass);
                ret.AddReturnedValue(await HttpHelpers.PostToApi<bool, WebPushNotification>(model, Url + "Save", header));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
