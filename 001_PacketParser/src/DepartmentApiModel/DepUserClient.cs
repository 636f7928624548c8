/*
 * Wraps calls to the department web API's user and client-login-history endpoints as static async
 * methods that report failure through a result object instead of throwing. Each method opens a
 * JaegerMonitor scope, builds either a WebApiBaseEventArgs model or a query dictionary, and sends
 * it through HttpHelpers (Save alone uses its own HttpClient). The HTTP result is merged into the
 * return object with AddReturnedValue, and the payload's Data is copied only when no error was
 * recorded. Exceptions are logged through WebErrorLog and folded into the same return object, so
 * callers check HasError rather than catching. The only shared state is the two static base URLs.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs.WebApi;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class DepUserClient
    {
        /// <summary>
        /// Base route for user endpoints; action names such as GetAll or ResetIME are appended
        /// directly, so the trailing slash is required.
        /// </summary>
        static string Url = HttpHelpers.ApiUrl + "Department/DepUser/";
        /// <summary>
        /// Separate base route for the login-history controller, used only by
        /// GetAllClientHistoryAsync.
        /// </summary>
        static string UrlHistory = HttpHelpers.ApiUrl + "Department/ClientLoginHistory/";
        /// <summary>
        /// Fetches the department's users with the given credentials and returns the whole list
        /// unfiltered.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebUser>>> GetAllAsync(string departmnetUsername,string departmentPassword ,CancellationToken token)
        {
            ReturnedSaveFuncInfoWithValue<List<WebUser>> ret = new ReturnedSaveFuncInfoWithValue<List<WebUser>>();
            using JaegerMonitor jaeger = new JaegerMonitor();
            try
            {
                string url = Url + "GetAll";
                // A null username is sent as an empty string. CountInPage 10000 with Pages 1
                // requests everything as a single page, so a department with more than 10000 users
                // receives only the first 10000.
                var model = new WebApiBaseEventArgs<string>() { UserName = departmnetUsername??"", PassWord = departmentPassword, Key = "", CountInPage = 10000, Pages = 1 };


                var httpRes = await HttpHelpers.PostToApi<List<WebUser>, WebApiBaseEventArgs<string>>(model, url);
                ret.AddReturnedValue(httpRes);
                // On this early return value is still null, because ret was created without a
                // default list.
                if (ret.HasError)
                    return ret;
                ret.value = httpRes.value.Data;
            }
            catch (Exception ex)
            {
                // The exception is logged first, then merged into ret, so the method still
                // completes normally and the caller sees it as an error.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Sends the same GetAll request as GetAllAsync, this time also carrying the source, and
        /// keeps only one matching user from the returned list.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebUser>> GetUser(string departmnetUsername , string departmentPassword, ENSource source, CancellationToken token)
        {
            // value starts as an empty WebUser, so the cancellation and error returns hand back a
            // non-null object.
            ReturnedSaveFuncInfoWithValue<WebUser> ret = new ReturnedSaveFuncInfoWithValue<WebUser>() { value = new WebUser() };
            using JaegerMonitor jaeger = new JaegerMonitor();
            try
            {
                // Cancellation is checked only here, before the request is built; once the POST is
                // under way this check no longer applies.
                if (token.IsCancellationRequested)
                {
                    ret.AddErrorTokenIsCancelled("token is Cancelled!", nameof(CancellationToken));
                    return ret;
                }
                var model = new WebApiBaseEventArgs<string>() {UserName = departmnetUsername ??"",
                    PassWord = departmentPassword , Key = "",ENSource = source, CountInPage = 10000, Pages = 1 };


                string url = Url + "GetAll";

                var httpRes= await HttpHelpers.PostToApi<List<WebUser>, WebApiBaseEventArgs<string>>(model, url);
                ret.AddReturnedValue(httpRes);
                if (ret.HasError)
                    return ret;
                var data = httpRes.value.Data;
                // The filter is on Type == Accounting whatever source was passed. For example, if
                // the list holds users typed Other, Accounting and Accounting, the first
                // Accounting one is returned. If none match, FirstOrDefault gives null and
                // replaces the empty default.
                ret.value= data.FirstOrDefault(p => p.Type == ENSource.Accounting);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Passes the caller's model to GetAllAcc unchanged, so the caller must fill in credentials
        /// and paging.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebUserAcc>>> GetAllAccAsync(WebApiBaseEventArgs<string> model)
        {
            ReturnedSaveFuncInfoWithValue<List<WebUserAcc>> ret = new ReturnedSaveFuncInfoWithValue<List<WebUserAcc>>();
            using JaegerMonitor jaeger = new JaegerMonitor();
            try
            {
                string url = Url + "GetAllAcc";
                var httpRes= await HttpHelpers.PostToApi<List<WebUserAcc>, WebApiBaseEventArgs<string>>(model, url);
                ret.AddReturnedValue(httpRes);
                if (ret.HasError)
                    return ret;
                ret.value= httpRes.value.Data;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        public static async Task<ReturnedSaveFuncInfoWithValue<List<ClientLoginHistory>>> GetAllClientHistoryAsync(ClientHistoryAPiGetALLModel model, CancellationToken token)
        {
            // value starts as an empty list and is replaced only when the call recorded no error,
            // so callers can enumerate it without a null check.
            ReturnedSaveFuncInfoWithValue<List<ClientLoginHistory>> ret = new ReturnedSaveFuncInfoWithValue<List<ClientLoginHistory>>() { value = new List<ClientLoginHistory>() };
            using JaegerMonitor jaeger = new JaegerMonitor();
            try
            {
                string url = UrlHistory + "GetAll";
                var httpRes= await HttpHelpers.PostToApi<List<ClientLoginHistory>, ClientHistoryAPiGetALLModel>(model, url);
                ret.AddReturnedValue(httpRes);
                if (!ret.HasError)
                    ret.value = httpRes.value.Data;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Uses the credentials stored on DepClient rather than parameters, and identifies the
        /// target only by depId.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteUserAccAsync(string depId)
        {
            using JaegerMonitor jaeger = new JaegerMonitor();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {

                using var Client = new HttpClient() { BaseAddress = new Uri(Url) };

                var param = new Dictionary<string, string>()
                {
                    { "UserName",DepClient.UserName},
                    {"Password",DepClient.Pass},
                    {"DepId",depId }
                };
                // The response body is not read; only the success or error state of the request
                // reaches the caller.
                ReturnedSaveFuncInfoWithValue<WebResponse<DepJsonResponse>> request = await HttpHelpers.GetFromApi<DepJsonResponse>(Url + "DeleteUserAcc",default,1,param);
                ret.AddReturnedValue(request);


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Posts the model as UTF-8 JSON. A 200 status counts as success with an empty result, and
        /// any other status is turned into an error built from the server's message.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Save(WebApiBaseEventArgs<WebUser> model)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            using JaegerMonitor jaeger = new JaegerMonitor();
            try
            {
                // The base address is ApiUrl, so the relative path below resolves to the same
                // route as Url + "Save".
                using var Client = new HttpClient() { BaseAddress = new Uri(HttpHelpers.ApiUrl) };
                var stringContent = new StringContent(Json.ToStringJson(model), System.Text.Encoding.UTF8, "application/json");

                using var res = await Client.PostAsync("Department/DepUser/Save", stringContent);
                // The body is read before the status check because only the error branch needs to
                // parse it.
                var messeg = await res.Content.ReadAsStringAsync();
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    return ret;
                }
                else
                {
                    // If the body is not JSON of this shape, deserialization throws. If it
                    // deserializes to null, reading Message throws. Either way the catch below
                    // records the exception.
                    var Res = JsonConvert.DeserializeObject<ApiResponseModel<bool>>(messeg);
                    // The server's message is recorded as the error text, tagged for
                    // EnSystem.Both.
                    ret.AddError(EnSystem.Both, Res.Message);
                    return ret;
                }


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Asks the server to reset the IME value for one user. The short id is sent as its decimal
        /// string in the UserId query parameter.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ResetImeAsync(string userName ,string pass,short id)
        {
            using JaegerMonitor jaeger = new JaegerMonitor();
            ReturnedSaveFuncInfo ret =new ReturnedSaveFuncInfo();
            try
            {
                var param = new Dictionary<string, string>()
                {
                     { "UserName",userName},
                    {"Password",pass},
                    {"UserId",id.ToString() }
                };
                ReturnedSaveFuncInfoWithValue<WebResponse<DepJsonResponse>> request = await HttpHelpers.GetFromApi<DepJsonResponse>(Url + "ResetIME",default,1,param);
                // Returns whatever AddReturnedValue produces, so the final return below is reached
                // only after an exception.
                return ret.AddReturnedValue(request);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Same request shape as ResetImeAsync, but targets ResetDBGuid and passes the caller's
        /// token to GetFromApi.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ResetDbGuidAsync(string userName, string pass, short id, CancellationToken token)
        {
            using JaegerMonitor jaeger = new JaegerMonitor();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                var param = new Dictionary<string, string>()
                {
                     { "UserName",userName},
                    {"Password",pass},
                    {"UserId",id.ToString() }
                };
                // Unlike ResetImeAsync, the token is forwarded, so cancellation can end this
                // request.
                ReturnedSaveFuncInfoWithValue<WebResponse<DepJsonResponse>> request = await HttpHelpers.GetFromApi<DepJsonResponse>(Url + "ResetDBGuid",token,1,param);
                return ret.AddReturnedValue(request);
                
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Same request shape as ResetDbGuidAsync, targeting ResetPCSerial with the department
        /// credentials.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ResetPC_SerialAsync(string departmentUser, string departmentPass,short id, CancellationToken token)
        {
            using JaegerMonitor jaeger = new JaegerMonitor();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                var param = new Dictionary<string, string>()
                {
                     { "UserName",departmentUser},
                    {"Password",departmentPass},
                    {"UserId",id.ToString() }
                };
                ReturnedSaveFuncInfoWithValue<WebResponse<DepJsonResponse>> request = await HttpHelpers.GetFromApi<DepJsonResponse>(Url + "ResetPCSerial",token,1,param);
                return ret.AddReturnedValue(request);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Same request shape as ResetPC_SerialAsync, targeting ResetServerParameters.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> ResetServer_ParametersAsync(string departmentUser, string departmentPass, short id, CancellationToken token)
        {
            using JaegerMonitor jaeger = new JaegerMonitor();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                var param = new Dictionary<string, string>()
                {
                     { "UserName",departmentUser},
                    {"Password",departmentPass},
                    {"UserId",id.ToString() }
                };
                ReturnedSaveFuncInfoWithValue<WebResponse<DepJsonResponse>> request = await HttpHelpers.GetFromApi<DepJsonResponse>(Url + "ResetServerParameters",token,1,param);
                // Success or failure comes only from the merged request result; the response body
                // is not inspected.
                return ret.AddReturnedValue(request);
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
