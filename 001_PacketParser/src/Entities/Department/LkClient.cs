/*
 * Wraps a remote HTTP API for lock (Lk) records: saving a lock, listing renewal entries and
 * changing them, fetching unsent activation rows and confirming their delivery, looking up one
 * lock by serial, and requesting several kinds of activation code. Each method either builds its
 * own HttpClient on one of two base addresses derived from HttpHelpers.ApiUrl, or delegates to
 * HttpHelpers.PostToApi. The methods send JSON bodies or header values. Most methods turn the
 * outcome into a ReturnedSaveFuncInfo-style result object, while the activation-code methods
 * return a plain string. Nearly all exceptions are caught inside each method and recorded or
 * swallowed rather than propagated, with transport failures logged as warnings and others as
 * errors. The only shared state is the two static URL fields, so the methods do not depend on
 * being called in any order.
 */
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;

namespace PacketParser.Entities.Department
{
    public class LkClient
    {
        /// <summary>
        /// Base address for the lock CRM endpoints, computed once when the class is first used, so
        /// later changes to HttpHelpers.ApiUrl do not reach it; the trailing slash lets relative
        /// names such as "ActivationTbl_ListNotSents" resolve beneath it instead of replacing its
        /// last segment.
        /// </summary>
        public static string Url = HttpHelpers.ApiUrl + "crm/locks/";
        /// <summary>
        /// Base address for the Lk endpoints used by the renewal, lookup and activation-code calls;
        /// for example, with this base, GetAsync("GetLkTamdidApi") requests ApiUrl +
        /// "Lk/GetLkTamdidApi".
        /// </summary>
        public static string LK = HttpHelpers.ApiUrl + "Lk/";
        /// <summary>
        /// Sends the lock model to SaveLk through HttpHelpers.PostToApi and reports only success or
        /// failure; the boolean inside the API's response body is not inspected, only the helper's
        /// HasError.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Lk_Save(LkModel lk)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<ApiResponseModel<bool>>> result = await HttpHelpers.PostToApi<ApiResponseModel<bool>, LkModel>(lk, Url + "SaveLk");
                if (result.HasError)
                {
                    // Copies the helper's error text into ret, so a failed save reaches the caller
                    // even though no exception was thrown.
                    ret.AddError(result.ErrorMessage);
                }
            }
            catch (HttpRequestException ex)
            {
                // Transport failures are logged as warnings and any other exception as an error;
                // in both cases the exception is recorded on ret instead of being rethrown.
                ret.AddReturnedValue(ex, "");
                Log.Warning(ex, "");
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                ret.AddReturnedValue(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Downloads the renewal entries (LKTamdid) from GetLkTamdidApi. On success it returns the
        /// deserialized WebResponse with the HTTP status copied onto it, and on a non-success
        /// status it records only that status code on ret.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<List<LKTamdid>>>> GetAllTamdidAsync()
        {
            // Breadcrumb set to 1, 2 and 3 as the method advances and written into the error log,
            // so a logged failure shows whether it happened before the client existed, during the
            // request, or after the headers arrived.
            int line = 0;
            ReturnedSaveFuncInfoWithValue<WebResponse<List<LKTamdid>>> ret = new ReturnedSaveFuncInfoWithValue<WebResponse<List<LKTamdid>>>();
            try
            {
                line = 1;
                using (HttpClient clientHttp = new HttpClient()
                {
                    BaseAddress = new Uri(LK)
                })
                {
                    line = 2;
                    // ResponseHeadersRead completes as soon as the headers arrive; the body is
                    // then read by ReadJsonResponseAsync while the client is still alive inside
                    // the using block.
                    HttpResponseMessage response = await clientHttp.GetAsync("GetLkTamdidApi", HttpCompletionOption.ResponseHeadersRead);
                    line = 3;

                    if (response.IsSuccessStatusCode)
                    {
                        WebResponse<List<LKTamdid>> str = await HttpHelpers.ReadJsonResponseAsync<WebResponse<List<LKTamdid>>>(response);
                        ret.value = str;

                        // The status code is copied onto the payload itself because callers
                        // receive ret.value rather than the raw response.
                        ret.value.HttpClietnStatusCode = response.StatusCode;
                        return ret;

                    }
                    else
                        ret.AddReturnedHttpStatusCode(response.StatusCode);
                }
            }
            catch (HttpRequestException ex)
            {
                ret.AddReturnedValue(ex, "");
                Serilog.Log.Warning(ex, "");
            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex, "");
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Rethrown rather than recorded, so a thread abort is not absorbed by the general
                // catch below.
                throw;
            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ex, "");

                // Connection failures, recognised by their exception message text, are still
                // recorded on ret but kept out of the error log, so an unreachable server does not
                // add an error entry on every call.
                if (!ex.Message.Contains("Unable to connect to the remote server"))
                {
                    Log.Error(ex, string.Format("Line:{0}", line));
                }
            }
            return ret;
        }

        /// <summary>
        /// Posts the id list as JSON to ChangeStLkTamdidApi under the LK base through
        /// HttpHelpers.PostToApi, then hands the helper's result to ret and copies its value
        /// across.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<bool>>> ChangeStLkTamdidAsync(List<int> listId)
        {
            ReturnedSaveFuncInfoWithValue<WebResponse<bool>> ret = new ReturnedSaveFuncInfoWithValue<WebResponse<bool>>();
            try
            {
                 
                var response = await HttpHelpers.PostToApi<bool,List<int>>(listId, new Uri(LK)?.ToString() + "ChangeStLkTamdidApi");
                // A null helper result is turned into an exception so the general catch below
                // records it on ret and logs it, instead of failing at the member access that
                // follows.
                if (response == null)
                {
                    throw new NullReferenceException("res is null!!");
                }
                // ret is given the helper's whole result before the value is copied, so the
                // outcome of a failed post still reaches the caller.
                ret.AddReturnedValue(response);
                ret.value = response.value;
               
            }

            catch (HttpRequestException ex)
            {
                ret.AddReturnedValue(ex, "");
                Serilog.Log.Warning(ex, "");
            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex, "");
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ex, "");
                Log.Error(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Fetches the activation rows not yet sent, authenticating with UserName and Password
        /// request headers against the crm/locks base.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<ActivationTBL>>> ActivationTbl_ListNotSents(string Username, string Password)
        {
            // The value starts as an empty list, so any path below that does not replace it
            // returns an empty list rather than nothing; only a successful response assigns a new
            // list.
            ReturnedSaveFuncInfoWithValue<List<ActivationTBL>> ret = new ReturnedSaveFuncInfoWithValue<List<ActivationTBL>>()
            {
                value = new List<ActivationTBL>()
            };
            int line = 0;
            try
            {
                line = 1;
                using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) })
                {
                    line = 2;

                    // The line marker moves from 2 to 3 to 4 around the two header additions, so a
                    // logged failure shows which setup step had been reached.
                    ClientHttp.DefaultRequestHeaders.Add("UserName", Username);
                    line = 3;

                    ClientHttp.DefaultRequestHeaders.Add("Password", Password);
                    line = 4;

                    HttpResponseMessage response = await ClientHttp.GetAsync("ActivationTbl_ListNotSents", HttpCompletionOption.ResponseHeadersRead);
                    line = 5;

                    if (response.IsSuccessStatusCode)
                    {
                        List<ActivationTBL> model = await HttpHelpers.ReadJsonResponseAsync<List<ActivationTBL>>(response);
                        ret.value = model;
                        line = 9;
                    }
                    else
                    {
                        ret.AddReturnedHttpStatusCode(response.StatusCode);
                        // AddReturnedHttpStatusCode may leave no error for some statuses; this
                        // check makes sure a non-success response always ends with an error, here
                        // the status name such as "NotFound".
                        if (!ret.HasError)
                        {
                            ret.AddError(EnSystem.User, response.StatusCode.ToString());
                        }
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                ret.AddReturnedValue(ex, "");
                Serilog.Log.Warning(ex, "");
            }
            catch (OperationCanceledException)
            {
                // Cancellation is reported with the dedicated cancelled-token error instead of the
                // exception itself, and nothing is logged.
                ret.AddErrorTokenIsCancelled();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                // The context string carries the line marker and the user name; for example,
                // "Line:4//User:u1" means the failure happened during the GET itself.
                ret.AddReturnedValue(ex, string.Format("Line:{0}//User:{1}", line, Username));
            }

            return ret;
        }

        /// <summary>
        /// Reports delivery of the given lock ids by posting them as a JSON array (for example
        /// [3,7]) to Tbl_SaveDelivery, with the same header credentials as
        /// ActivationTbl_ListNotSents; a success status is the only confirmation, and no body is
        /// read.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Tbl_SaveDelivery(string Username, string Password, List<int> lstLk)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                using (HttpClient clientHttp = new HttpClient() {BaseAddress = new Uri(Url) })
                {
                    clientHttp.DefaultRequestHeaders.Add("UserName", Username);
                    clientHttp.DefaultRequestHeaders.Add("Password", Password);

                    var content = new StringContent(Json.ToStringJson(lstLk), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await clientHttp.PostAsync("Tbl_SaveDelivery", content);

                    if (!response.IsSuccessStatusCode)
                    {
                        ret.AddReturnedHttpStatusCode(response.StatusCode);
                        if (!ret.HasError)
                        {
                            // Same fallback as in ActivationTbl_ListNotSents, except the message
                            // comes from Utilities.ReturnResponseError applied to the response.
                            ret.AddError(EnSystem.User, Utilities.ReturnResponseError(response), "", null);
                        }
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                ret.AddReturnedValue(ex, "");
                Serilog.Log.Warning(ex, "");
            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex, "");
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                ret.AddReturnedValue(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Looks up one lock by serial, sending the serial and DepClient's credentials as request
        /// headers, and returns the LKInfo from the response's Data field; HTTP failures become
        /// fixed localized messages chosen by status code.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<LKInfo>> GetLkAsync(long LkSerial,bool ignoreHttpExceptions)
        {
            ReturnedSaveFuncInfoWithValue<LKInfo> ret = new ReturnedSaveFuncInfoWithValue<LKInfo>()
            {
                value = null
            };
            // Seeded with GatewayTimeout so that if GetAsync throws before any response exists,
            // the catch below sees that status and reports the connection-failure message instead
            // of falling to the default branch.
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.GatewayTimeout);
            string DebugMessage = "";
            try
            {
                Console.WriteLine($"{DateTime.Now}) check lk with api has beeen started...");

                using (var client = new HttpClient() { BaseAddress = new Uri(LK), DefaultRequestHeaders = { { "UserName", DepClient.FakeUserName }, { "Password", DepClient.FakePass }, { "LkSerial", LkSerial.ToString() } } })
                {
                    // The absolute address LK + "Get" is passed, so the BaseAddress plays no part
                    // in resolving this request.
                    response = await client.GetAsync(LK + "Get", HttpCompletionOption.ResponseHeadersRead);
                    // Any status outside 2xx throws HttpRequestException here after response has
                    // been assigned, which is what lets the catch switch on the real status; for
                    // example, a 403 selects the invalid-parameters message.
                    response.EnsureSuccessStatusCode();
                    var model = await HttpHelpers.ReadJsonResponseAsync<ApiResponseModel<LKInfo>>(response);
                    if (model != null)
                    {
                        ret.value = model.Data;
                    }
                    else
                    {
                        // A null deserialized body is treated as "lock not found", the same
                        // message used for a Found status.
                        ret.AddError("قفلی با این مشخصات یافت نشد");
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                // Only the four listed statuses map to fixed messages; any other status, such as
                // 404, goes to the default branch.
                switch (response.StatusCode)
                {
                    case System.Net.HttpStatusCode.Found:
                        ret.AddError("قفلی با این مشخصات یافت نشد");
                        break;
                    case System.Net.HttpStatusCode.InternalServerError:
                        ret.AddError("از طرف سرور پاسخی دریافت نشد مجددا تلاش کنید");
                        break;
                    case System.Net.HttpStatusCode.Forbidden:
                        ret.AddError("پارامترهای ارسالی صحیح نیست");
                        break;
                    case System.Net.HttpStatusCode.GatewayTimeout:
                        ret.AddError("عدم توانایی در برقراری ارتباط با سرور");
                        break;
                    default:
                        // ignoreHttpExceptions only affects this default branch: the exception
                        // text is recorded as a warning instead of the exception being recorded as
                        // the returned value.
                        if (ignoreHttpExceptions)
                        {
                            ret.AddWarning(ex.Message);
                        }
                        else
                        {
                            ret.AddReturnedValue(ex, "");

                        }
                        Log.Warning(ex, "");
                        break;
                }
            }
            catch (System.Net.WebException ex)
            {
                ret.AddReturnedValue(ex, "");
            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex, "");
            }
            catch (Exception ex)
            {
                Log.Error(ex, $"DebugMessage:{DebugMessage}");
                ret.AddReturnedValue(ex, "");
            }
            finally
            {
                // Runs on every exit, including after a caught exception, and writes the outcome
                // plus the error and warning text to the console.
                Console.WriteLine(
                    $"{DateTime.Now}) check lk with api has beeen finished.\r\n" +
                    $"ResultHasError:{ret?.HasError.ToString() ?? "null!!"}\r\n" +
                    $"ignoreHttpExceptions:{ignoreHttpExceptions}\r\n" +
                    $"ResultError:{ret.ErrorMessage}\r\n" +
                    $"ResultWarnings:{ret.WarningMessage}"
                    );
            }
            return ret;
        }

        /// <summary>
        /// Posts the model as JSON to ActivationCode_Hozor and returns the raw response body text
        /// as the value; a non-success status becomes a user error carrying the reason phrase and
        /// the status code.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<string>> ActivationCode_Hozor(LkActivationCodeModel Model)
        {
            ReturnedSaveFuncInfoWithValue<string> ret = new ReturnedSaveFuncInfoWithValue<string>();
            try
            {
                using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(LK) })
                {
                    var content = new StringContent(Json.ToStringJson(Model), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await ClientHttp.PostAsync("ActivationCode_Hozor", content);
                    if (response.IsSuccessStatusCode)
                    {
                        ret.value = await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        ret.AddError(EnSystem.User, $"Error Get Data from Server. serverResponse:{response.ReasonPhrase}//ErrorCode:{response.StatusCode}");
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                ret.AddReturnedValue(ex, "");
                // The serialized model is included in the warning, so the failing request can be
                // reproduced from the log.
                Serilog.Log.Warning(ex, "Model:" + Json.ToStringJson(Model));
            }
            catch (OperationCanceledException)
            {
                // Returns the result of AddErrorTokenIsCancelled directly; every other path
                // reaches the shared return below.
                return ret.AddErrorTokenIsCancelled();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                ret.AddReturnedValue(ex, "");
            }
            return ret;
        }

        /// <summary>
        /// Posts the model to ActivationCode_Scale and returns the body text; any failure, whether
        /// a non-success status or an exception, collapses to an empty string, so callers can only
        /// test for "" to detect it.
        /// </summary>
        public static async Task<string> ActivationCode_Scale(LkActivationCodeModel Model)
        {
            try
            {
                using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(LK) })
                {
                    var content = new StringContent(Json.ToStringJson(Model), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await ClientHttp.PostAsync("ActivationCode_Scale", content);
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                Log.Warning(ex, "Model:" + Json.ToStringJson(Model));
                return "";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return "";
            }
        }

        /// <summary>
        /// Same contract as ActivationCode_Scale, against the ActivationCode_BarCode endpoint.
        /// </summary>
        public static async Task<string> ActivationCode_BarCode(LkActivationCodeModel Model)
        {
            try
            {
                using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(LK) })
                {
                    var content = new StringContent(Json.ToStringJson(Model), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await ClientHttp.PostAsync("ActivationCode_BarCode", content);
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                Log.Warning(ex, "Model:" + Json.ToStringJson(Model));
                return "";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return "";
            }
        }

        /// <summary>
        /// Same contract against ActivationCode_SpecialAccountingPackage; here the model is written
        /// into the error log as well as the warning.
        /// </summary>
        public static async Task<string> ActivationCode_SpecialAccountingPackage(LkActivationCodeModel Model)
        {
            try
            {
                using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(LK) })
                {
                    var content = new StringContent(Json.ToStringJson(Model), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await ClientHttp.PostAsync("ActivationCode_SpecialAccountingPackage", content);
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                Log.Warning(ex, "Model:" + Json.ToStringJson(Model));
                return "";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Model:" + Json.ToStringJson(Model));
                return "";
            }
        }

        /// <summary>
        /// Same contract against ActivationCode_Tolid.
        /// </summary>
        public static async Task<string> ActivationCode_Tolid(LkActivationCodeModel Model)
        {
            try
            {
                using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(LK) })
                {
                    var content = new StringContent(Json.ToStringJson(Model), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await ClientHttp.PostAsync("ActivationCode_Tolid", content);
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                Log.Warning(ex, "Model:" + Json.ToStringJson(Model));
                return "";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return "";
            }
        }
        /// <summary>
        /// Same empty-string contract, against the ActivationCode endpoint itself.
        /// </summary>
        public static async Task<string> ActivationCode(LkActivationCodeModel Model)
        {
            try
            {
                using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(LK) })
                {
                    var content = new StringContent(Json.ToStringJson(Model), Encoding.UTF8, "application/json");
                    HttpResponseMessage response = await ClientHttp.PostAsync("ActivationCode", content);
                    if (response.IsSuccessStatusCode)
                    {
                        return await response.Content.ReadAsStringAsync();
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is caught first here and returns "" without any log entry, whereas
                // in the sibling methods it falls into the general catch and is logged as an
                // error.
                return "";
            }
            catch (HttpRequestException ex)
            {
                Log.Warning(ex, "Model:" + Json.ToStringJson(Model));
                return "";
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return "";
            }
        }

    }
}
