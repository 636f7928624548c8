/*
 * Static wrappers around the department web API, which return every outcome as a
 * ReturnedSaveFuncInfo result. Each method builds a URL from HttpHelpers.ApiUrl or from a host the
 * caller passes. Credentials go either as arguments to HttpHelpers or as UserName/Password
 * headers. Every method except DepObjectsDisposed catches exceptions, logs them through
 * WebErrorLog and records them on the result rather than throwing. Calls chain: SetTafsilGuid
 * reads a department and saves it through SaveAsync, and CheckLoginAsync calls GetAsync before
 * asking RestTokenManagement for a token.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Department;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class DepClient
    {
        /// <summary>
        /// GetAllDep sends these as request headers, and SetTafsilGuid passes them to
        /// WebDepartmentCompact.GetDeparmentAsync.
        /// </summary>
        public static string UserName => "<department-api-user>";
        public static string Pass { get { return "<department-api-password>"; } }
        public static string FakeUserName { get { return "<fake-user>"; } }
        public static string FakePass { get { return "<fake-password>"; } }

        /// <summary>
        /// The value is the whole WebResponse wrapper, not only its Data list, so callers unwrap it
        /// themselves. Errors from the call and from any exception are merged into the same result.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<List<WebDepartmentCompact>>>> WebDepartmentCompactApi(string depUser, string depPass, ENSource source,
                                                                                    CancellationToken token)
        {
            using JaegerMonitor solutionHome = new JaegerMonitor();
            ReturnedSaveFuncInfoWithValue<WebResponse<List<WebDepartmentCompact>>> ret = new ReturnedSaveFuncInfoWithValue<WebResponse<List<WebDepartmentCompact>>>();
            try
            {
                var res = await HttpHelpers.GetFromApi<List<WebDepartmentCompact>>(
                                HttpHelpers.ApiUrl + "Department/WebDepartmentCompact/GetAll", depUser, depPass, source, token
                                 );
                ret.AddReturnedValue(res);
                ret.value = res.value;
            }
            catch (Exception ex)
            {

                // Logs the API base address together with the exception.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "apiUrl:" + HttpHelpers.ApiUrl);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebDepartment>>> GetAllDep(CancellationToken token)
        {
            // The value starts as an empty list, so callers get an empty list rather than null
            // when the call reports an error or throws.
            ReturnedSaveFuncInfoWithValue<List<WebDepartment>> ret = new ReturnedSaveFuncInfoWithValue<List<WebDepartment>> { value = new List<WebDepartment>() };
            try
            {
                using JaegerMonitor solutionHome = new JaegerMonitor();
                // Here credentials travel as request headers instead of as GetFromApi arguments.
                var head = new Dictionary<string, string>();
                head.Add("UserName", UserName);
                head.Add("Password", Pass);
                var res = await HttpHelpers.GetFromApi<List<WebDepartment>>(
                                HttpHelpers.ApiUrl + "Department/listAll", token, headers: head);
                // The merged outcome is checked first, and res.value is read only when there is no
                // error.
                if (!ret.AddReturnedValue(res).HasError)
                {
                    ret.value = res.value.Data;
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
        /// The host comes from HostAddress and the credentials from the arguments, not from ApiUrl
        /// and the static properties. The department id and file part also travel as headers.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebFileInfo>>> GetDepFiles(short depid, FileManagement_Parts part,
                                                                                    string HostAddress, string UserName,
                                                                                    string Password, CancellationToken token)
        {
            ReturnedSaveFuncInfoWithValue<List<WebFileInfo>> ret = new ReturnedSaveFuncInfoWithValue<List<WebFileInfo>> { value = new List<WebFileInfo>() };
            try
            {
                var head = new Dictionary<string, string>
                    {
                        { "UserName", UserName },
                        { "Password", Password },
                        { "DepID", depid.ToString() },
                        { "FilePart", ((short)part).ToString() },
                    };
                var res = await HttpHelpers.GetFromApi<List<WebFileInfo>>(
                                HostAddress + "api/FileInfo/list", token, headers: head);
                if (!ret.AddReturnedValue(res).HasError)
                {
                    ret.value = res.value.Data;
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.Error(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Returns the server's own ReturnedSaveFuncInfo taken from the response Data, or a new
        /// empty one when there is no value or Data, and then merges the transport outcome into it.
        /// With no try/catch here, exceptions from PostToApi reach the caller.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DepObjectsDisposed(DepObjectsDisposeModel Model, CancellationToken token)
        {
            var ret =
                await HttpHelpers.PostToApi<ReturnedSaveFuncInfo, DepObjectsDisposeModel>(
                    Model, HttpHelpers.ApiUrl + "Department/DepObjectsDispose");
            var result = ret.value?.Data ?? new ReturnedSaveFuncInfo();
            result.AddReturnedValue(ret);
            return result;
        }

        public static async Task<ReturnedSaveFuncInfo> SaveAsync(WebDepartment Dep)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // Validation runs only for departments whose Status is true.
                if (Dep.Status)
                {
                    ret.AddReturnedValue(Dep.CheckValidation());
                }
                // A validation error returns before anything is posted.
                if (ret.HasError)
                {
                    return ret;
                }
                ret.AddReturnedValue(await HttpHelpers.PostToApi(Dep, HttpHelpers.ApiUrl + "Department/Save", new Dictionary<string, string>()));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Reads the department by id with the static credentials, sets its TafsilGuid and saves it
        /// through SaveAsync, so SaveAsync's validation also applies here. Any lookup error becomes
        /// a single not-found error, and nothing is saved.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SetTafsilGuid(short id, Guid guid)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            using JaegerMonitor solutionHome = new JaegerMonitor();
            Stopwatch sw = null;
            try
            {
                sw = System.Diagnostics.Stopwatch.StartNew();
                var res = await WebDepartmentCompact.GetDeparmentAsync(UserName, Pass, id);
                if (res.HasError)
                {
                    ret.AddError(EnSystem.Logistic, "چنین دپارتمانی یافت نشد", nameof(ErrorException.departmant));
                    return ret;
                }
                res.value.TafsilGuid = guid;
                ret.AddReturnedValue(await SaveAsync(res.value));
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is recorded on the result without being logged.
                ret.AddReturnedValue(ex);
            }
            catch (ThreadAbortException)
            {
                // ThreadAbortException is rethrown rather than turned into a result.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                sw.Stop();
            }
            return ret;
        }

        /// <summary>
        /// Looks a department up by user name, which is sent as the only header with no password.
        /// The full WebResponse is copied into the value whatever its error state.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebDepartment>>> GetAsync(string depUser, CancellationToken token)
        {
            using JaegerMonitor solutionHome = new JaegerMonitor();
            ReturnedSaveFuncInfoWithValue<WebResponse<WebDepartment>> ret = new ReturnedSaveFuncInfoWithValue<WebResponse<WebDepartment>>();
            try
            {
                var url = HttpHelpers.ApiUrl + "Department/GetByUserName";
                var head = new Dictionary<string, string>
            {
                {"UserName",depUser }
            };

                var res = await HttpHelpers.GetFromApi<WebDepartment>(
                                url, token, 1, headers: head);
                ret.AddReturnedValue(res);
                ret.value = res.value;
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex, "apiUrl:" + HttpHelpers.ApiUrl);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Looks the department up by its user name and signs it in for source. The value holds
        /// the department's user name, password and REST token; it stays null when the
        /// department is unknown.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<ServerCheckLogin>> CheckLoginAsync(string depUser, ENSource source, CancellationToken token)
        {
            using JaegerMonitor solutionHome = new JaegerMonitor();
            var ret = new ReturnedSaveFuncInfoWithValue<ServerCheckLogin>();
            try
            {
                var dep = await GetAsync(depUser, token);
                ret.AddReturnedValue(dep);
                // Stops on any lookup error, or when the server returned no department, and leaves
                // the value null.
                if (ret.HasError || dep.value?.Data == null)
                    return ret;

                // The token request uses the password read from the department record, not one
                // supplied by the caller.
                var restToken = await new RestTokenManagement(source, depUser, dep.value.Data.Pass).GetToken(token);
                ret.AddReturnedValue(restToken);
                if (ret.HasError)
                    return ret;

                ret.value = new ServerCheckLogin
                {
                    DepartmentUserName = depUser,
                    DepartmentPassword = dep.value.Data.Pass,
                    RestToken = restToken.value
                };
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "apiUrl:" + HttpHelpers.ApiUrl);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
