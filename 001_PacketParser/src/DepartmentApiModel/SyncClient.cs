/*
 * Wraps calls to a remote sync web service under the crm/sync route, with one static async method
 * per endpoint. Each method opens a JaegerMonitor scope, builds a new HttpClient on the shared
 * base Url, and sends credentials and arguments as custom request headers.
 * GetConnectionDataDetailAsync is the exception: it sends its arguments as a JSON body. The JSON
 * reply is deserialized through HttpHelpers. Failures mostly come back as return values: the
 * ReturnedSaveFuncInfo methods record the HTTP status or the caught exception, while two methods
 * fall back to an empty list or an empty Sync.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.LogPacket;
using PacketParser.SiteManagementApiModel;
using Serilog;

namespace PacketParser.DepartmentApiModel
{
    public class SyncClient
    {
        /// <summary>
        /// Built once, when the type is first used, from HttpHelpers.ApiUrl. The trailing slash
        /// matters: with it, a relative path such as "SyncDelete" resolves to ApiUrl +
        /// "crm/sync/SyncDelete". Without it, the "sync" segment would be replaced by the relative
        /// path.
        /// </summary>
        private static string Url = HttpHelpers.ApiUrl + "crm/sync/";

        /// <summary>
        /// Posts the department, hash and date range as JSON and returns the deserialized rows. A
        /// non-success status and a caught exception both give an empty list, so an empty result
        /// does not tell the caller whether the call failed.
        /// </summary>
        public static async Task<List<WebLogPacketSum>> GetConnectionDataDetailAsync(short depId, long hashId, DateTime startDate, DateTime endDate)
        {
            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    var json = new WebLogPacketSumModel()
                    {
                        DepId = depId,
                        HashId = hashId,
                        StartDate = startDate,
                        EndDate = endDate
                    };
                    // The client is created and disposed per call. The await inside this block
                    // means the response body is read before the client is disposed.
                    using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) })
                    {
                        ClientHttp.DefaultRequestHeaders.Add("UserName", "YOUR_API_USERNAME");
                        ClientHttp.DefaultRequestHeaders.Add("Password", "YOUR_API_PASSWORD");
                        var data = new StringContent(Json.ToStringJson(json), Encoding.UTF8, "application/json");
                        HttpResponseMessage response = await ClientHttp.PostAsync("GetConnectionDataDetail", data);
                        if (response.IsSuccessStatusCode)
                        {
                            return await HttpHelpers.ReadJsonResponseAsync<List<WebLogPacketSum>>(response);
                        }
                    }
                    // Reached only when the status is not a success code. This path records
                    // nothing about the failure.
                    return new List<WebLogPacketSum>();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new List<WebLogPacketSum>();
                }
            }

        }

        /// <summary>
        /// Fetches every Sync for the given user id. The argument checks run before the try block,
        /// so an empty user name or password, or a negative id, throws to the caller instead of
        /// being recorded in the result. An id of 0 passes the check.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<Sync>>> Sync_ListByUserIdAsync(string userName, string pass, int selectedUserId)
        {
            // Progress marker that is updated after each step and written into the error log. For
            // example, if GetAsync throws, line is still 8, and the log reads "The Error Line Is
            // :8".
            int line = 0;

            ReturnedSaveFuncInfoWithValue<List<Sync>> ret = new ReturnedSaveFuncInfoWithValue<List<Sync>>();
            if (string.IsNullOrEmpty(userName))
                throw new Exception("UserName is null or empty");
            if (string.IsNullOrEmpty(pass))
                throw new Exception("pass is null or empty");
            if (selectedUserId < 0)
                throw new Exception("selectedUserId not set");

            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    using (HttpClient clientHttp = new HttpClient() { BaseAddress = new Uri(Url) })
                    {
                        line = 5;
                        clientHttp.DefaultRequestHeaders.Add("UserName", userName);
                        line = 6;
                        clientHttp.DefaultRequestHeaders.Add("Password", pass);
                        line = 7;
                        clientHttp.DefaultRequestHeaders.Add("UserId", selectedUserId.ToString());
                        line = 8;
                        // ResponseHeadersRead returns as soon as the headers arrive. The body is
                        // then read inside ReadJsonResponseAsync while the client is still alive.
                        HttpResponseMessage response = await clientHttp.GetAsync("GetAllSyncByUserId", HttpCompletionOption.ResponseHeadersRead);
                        line = 9;
                        if (response.IsSuccessStatusCode)
                        {
                            List<Sync> res = await HttpHelpers.ReadJsonResponseAsync<List<Sync>>(response);
                            line = 10;
                            ret.value = res;
                            line = 11;
                        }
                        else
                        {
                            // The status code is recorded first. A generic web-service error
                            // naming the status is added only when recording the status code did
                            // not already mark the result as failed, so the result carries exactly
                            // one such error.
                            ret.AddReturnedHttpStatusCode(response.StatusCode);
                            if (!ret.HasError)
                                ret.AddError(EnSystem.WebService, response.StatusCode.ToString());
                        }
                    }
                }
                catch (ThreadAbortException) { throw; }
                catch (OperationCanceledException ex) { ret.AddReturnedValue(ex); }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"The Error Line Is :{line}");
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// Asks the service to reset one part of the sync identified by hashId. The part is sent as
        /// the numeric value of the enum, so a part whose value is 2 goes out as the header "Part:
        /// 2".
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<DepJsonResponse>> Sync_RestByPartAsync(string userName, string pass, long hashId, EntityPart entityPart)
        {
            ReturnedSaveFuncInfoWithValue<DepJsonResponse> ret = new ReturnedSaveFuncInfoWithValue<DepJsonResponse>();

            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) })
                    {
                        ClientHttp.DefaultRequestHeaders.Add("UserName", userName);
                        ClientHttp.DefaultRequestHeaders.Add("Password", pass);
                        ClientHttp.DefaultRequestHeaders.Add("HashId", hashId.ToString());
                        // The cast to short comes first so the header carries the number rather
                        // than the enum member's name.
                        ClientHttp.DefaultRequestHeaders.Add("Part", ((short)entityPart).ToString());
                        var response = await ClientHttp.GetAsync("SyncRestByPart", HttpCompletionOption.ResponseHeadersRead);
                        if (response.IsSuccessStatusCode)
                        {
                            var res = await HttpHelpers.ReadJsonResponseAsync<DepJsonResponse>(response);
                            ret.value = res;
                        }
                        else
                        {
                            ret.AddReturnedHttpStatusCode(response.StatusCode);
                            if (!ret.HasError)
                                ret.AddError(EnSystem.WebService, response.StatusCode.ToString());
                        }
                    }
                }
                catch (OperationCanceledException ex) { ret.AddReturnedValue(ex); }
                catch (ThreadAbortException) { throw; }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// Deletes the sync identified by hashid with a GET request carrying the hash in a header.
        /// The service's JSON reply is returned in value, and errors are recorded the same way as
        /// in Sync_RestByPartAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<DepJsonResponse>> Sync_DeleteAsync(string userName, string pass, long hashid)
        {
            using (var monitor = new JaegerMonitor())
            {
                ReturnedSaveFuncInfoWithValue<DepJsonResponse> ret = new ReturnedSaveFuncInfoWithValue<DepJsonResponse>();

                try
                {
                    using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) })
                    {
                        ClientHttp.DefaultRequestHeaders.Add("UserName", userName);
                        ClientHttp.DefaultRequestHeaders.Add("Password", pass);
                        ClientHttp.DefaultRequestHeaders.Add("HashId", hashid.ToString());
                        HttpResponseMessage response = await ClientHttp.GetAsync("SyncDelete", HttpCompletionOption.ResponseHeadersRead);
                        if (response.IsSuccessStatusCode)
                        {
                            var res = await HttpHelpers.ReadJsonResponseAsync<DepJsonResponse>(response);
                            ret.value = res;
                        }
                        else
                        {
                            ret.AddReturnedHttpStatusCode(response.StatusCode);
                            if (!ret.HasError)
                                ret.AddError(EnSystem.WebService, response.StatusCode.ToString());
                        }
                    }
                }
                catch (OperationCanceledException ex) { ret.AddReturnedValue(ex); }
                catch (ThreadAbortException) { throw; }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }

                return ret;
            }
        }

        /// <summary>
        /// Changes the minimum log level on the remote side for one sync. The level is sent as the
        /// integer value of the Microsoft.Extensions.Logging enum, so LogLevel.Warning goes out as
        /// "3".
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> Sync_ChangeLogLevel(string userName, string pass, long hashid, LogLevel plogLevel)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) })
                    {
                        ClientHttp.DefaultRequestHeaders.Add("UserName", userName);
                        ClientHttp.DefaultRequestHeaders.Add("Password", pass);
                        ClientHttp.DefaultRequestHeaders.Add("HashId", hashid.ToString());
                        ClientHttp.DefaultRequestHeaders.Add("MinLogLevel", ((int)plogLevel).ToString());
                        // A PUT with no body: every argument travels in the default headers set
                        // above.
                        HttpResponseMessage response = await ClientHttp.PutAsync("MinLogLevelChange", null);
                        if (!response.IsSuccessStatusCode)
                        {
                            // Unlike the other methods, the status code is not recorded
                            // separately. The error text is the whole response description
                            // produced by ToString, not just the status name.
                            ret.AddError(EnSystem.WebService, response.ToString());
                        }
                    }
                }
                catch (OperationCanceledException ex) { ret.AddReturnedValue(ex); }
                catch (ThreadAbortException) { throw; }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }

                return ret;
            }
        }

        /// <summary>
        /// Returns the Sync stored under hashid. A non-success status, a cancellation or any other
        /// caught exception all yield a newly constructed Sync, so callers cannot tell "not found"
        /// from "call failed" by the return type alone. Only the general exceptions are logged.
        /// </summary>
        public static async Task<Sync> GetByHashId(string userName, string pass, long hashid)
        {
            using (var monitor = new JaegerMonitor())
            {
                Sync ret = new Sync();

                try
                {
                    using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) })
                    {
                        ClientHttp.DefaultRequestHeaders.Add("UserName", userName);
                        ClientHttp.DefaultRequestHeaders.Add("Password", pass);
                        ClientHttp.DefaultRequestHeaders.Add("HashId", hashid.ToString());
                        HttpResponseMessage response = await ClientHttp.GetAsync("GetByHash", HttpCompletionOption.ResponseHeadersRead);
                        if (response.IsSuccessStatusCode)
                        {
                            return await HttpHelpers.ReadJsonResponseAsync<Sync>(response);
                        }
                    }
                }
                catch (OperationCanceledException) { }
                catch (ThreadAbortException) { throw; }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return ret;
            }
        }

        /// <summary>
        /// Lists connection data for a department.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<ConnectionData>>> GetConnectionDetailsAsync(int depid)
        {
            using (var monitor = new JaegerMonitor())
            {
                // value starts as an empty list, so a non-success status or a caught exception
                // still leaves callers with a list to iterate. On success it is replaced by
                // whatever was deserialized.
                ReturnedSaveFuncInfoWithValue<List<ConnectionData>> ret = new ReturnedSaveFuncInfoWithValue<List<ConnectionData>>()
                {
                    value = new List<ConnectionData>()
                };
                try
                {
                    using (HttpClient ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) })
                    {
                        ClientHttp.DefaultRequestHeaders.Add("UserName", "YOUR_API_USERNAME");
                        ClientHttp.DefaultRequestHeaders.Add("Password", "YOUR_API_PASSWORD");
                        ClientHttp.DefaultRequestHeaders.Add("DepId", depid.ToString());
                        HttpResponseMessage response = await ClientHttp.GetAsync("GetConnectionDetails", HttpCompletionOption.ResponseHeadersRead);
                        if (response.IsSuccessStatusCode)
                        {
                            var res = await HttpHelpers.ReadJsonResponseAsync<List<ConnectionData>>(response);
                            ret.value = res;
                        }
                        else
                        {
                            ret.AddReturnedHttpStatusCode(response.StatusCode);
                            if (!ret.HasError)
                                ret.AddError(EnSystem.WebService, response.StatusCode.ToString());
                        }
                    }
                }
                catch (OperationCanceledException ex) { ret.AddReturnedValue(ex); }
                catch (ThreadAbortException) { throw; }
                catch (Exception ex)
                {
                    // A case-insensitive match on the generic HttpClient send-failure message
                    // skips logging when the service cannot be reached. The exception is still
                    // recorded in the result below.
                    if (!ex.Message.ToLower().Contains("An error occurred while sending the request.".ToLower()))
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }

        }
    }
}
