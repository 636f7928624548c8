/*
 * A serializable department summary record, with static helpers that read department data from the
 * web API. GetAllAsync hands the credentials, source and token to DepClient. GetDeparmentAsync
 * checks that the credentials are not empty, then calls the private GetDeparmentApiAsync, which
 * sends a GET to apiUrl/Get/{id}, and keeps the data only when the HTTP status is OK.
 * GetDeparmentByTafsilGuidAsync sends the guid as a request header to apiUrl/GetTafsil. Each
 * helper returns its result inside ReturnedSaveFuncInfoWithValue. An exception is logged and added
 * to that result instead of being thrown.
 */
using PacketParser.BusinessLayer;
using PacketParser.DepartmentApiModel;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities.Department
{
    public class WebDepartmentCompact : Serializable<WebDepartmentCompact>, PacketParser.Entities.Interfaces.Department.IDepartmentCompact
    {
        /// <summary>
        /// This is built once, when the type is first used, by plain concatenation with
        /// HttpHelpers.ApiUrl. A later change to ApiUrl does not reach it, and ApiUrl must already
        /// end with the separator the path needs.
        /// </summary>
        private static string apiUrl = HttpHelpers.ApiUrl + "Department/WebDepartmentCompact";

        public short Id { get; set; }

        public string Name { get; set; }

        public Guid TafsilGuid { get; set; }

        public string User { get; set; }

        public DateTime DateExpire { get; set; }

        public string URL { get; set; }

        public string StrType { get; set; }

        public short AndroidCount { get; set; }

        public short BajeCount { get; set; }

        public short PrintCount { get; set; }

        public bool HaveBKWebService { get; set; }

        public string SefareshgirLevel { get; set; }

        public string Description { get; set; }

        public string Password { get; set; }

        public bool GPS { get; set; }

        public Guid Guid { get; set; }

        public DateTime Date { get; set; }

        public string Mail { get; set; }

        public string Tel { get; set; }

        public bool RestApi { get; set; }

        public bool WebSiteWordPress { get; set; }

        public bool CloudeAttendance { get; set; }

        public bool SyncsKolMoeinTafsil { get; set; }

        /// <summary>
        /// If the token is already cancelled, this returns an error without calling the API.
        /// Otherwise it adds the client's status to returned and copies the client's value across
        /// whether or not that status holds errors.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<List<WebDepartmentCompact>>>> GetAllAsync(string userName, string password, ENSource source, CancellationToken token)
        {
            ReturnedSaveFuncInfoWithValue<WebResponse<List<WebDepartmentCompact>>> returned = new ReturnedSaveFuncInfoWithValue<WebResponse<List<WebDepartmentCompact>>>();
            try
            {
                if (token.IsCancellationRequested)
                {
                    return returned.AddErrorTokenIsCancelled("token is Cancelled!");
                }

                var returnedCompactList = await DepartmentApiModel.DepClient.WebDepartmentCompactApi(userName, password, source, token);
                returned.AddReturnedValue(returnedCompactList);

                returned.value = returnedCompactList.value;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                returned.AddReturnedValue(ex);
            }
            return returned;
        }

        /// <summary>
        /// userName and password are only checked for being empty. The request itself is made from
        /// id alone, through GetDeparmentApiAsync.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebDepartment>> GetDeparmentAsync(string userName, string password, short id)
        {
            // Line records how far the method got: 0 before the call, 1 after it returns, 2 after
            // the error check and 3 after the status handling. The catch block writes it into the
            // log so a failure can be located.
            int Line = 0;
            ReturnedSaveFuncInfoWithValue<WebDepartment> returned = new ReturnedSaveFuncInfoWithValue<WebDepartment>();
            try
            {
                if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                {
                    return returned.AddError("User Name Or Password Is Empty");
                }

                var Response = await GetDeparmentApiAsync(id);
                Line = 1;
                if (returned.AddReturnedValue(Response).HasError)
                {
                    return returned;
                }

                Line = 2;

                // Only status OK copies Data into the result. Any other status, for example
                // NotFound, adds the response's Description as a department error, and
                // returned.value stays at its default.
                if (Response.value.HttpClietnStatusCode == HttpStatusCode.OK)
                {
                    returned.value = Response.value.Data;
                }
                else
                {
                    returned.AddError(EnSystem.department, Response.value.Description);
                }
                Line = 3;
            }
            catch (Exception ex)
            {
                returned.AddError(EnSystem.department, ex.Message);
                WebErrorLog.Instance.StartLog(ex, $"The Error Line Is : {Line}");
            }

            return returned;
        }

        /// <summary>
        /// No credentials are checked here. The request gets a fresh CancellationToken, so it
        /// cannot be cancelled. Unlike GetDeparmentAsync, the HTTP status is not inspected, and the
        /// null-conditional reads leave value null when the response or its value is missing.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebDepartment>> GetDeparmentByTafsilGuidAsync(Guid pTafsilGuid)
        {
            ReturnedSaveFuncInfoWithValue<WebDepartment> returned = new ReturnedSaveFuncInfoWithValue<WebDepartment>();
            try
            {

                string url = $"{apiUrl}/GetTafsil";
                Dictionary<string, string> headerReq = new Dictionary<string, string>
                {
                    { "TafsilGuid", pTafsilGuid.ToString() }
                };

                var Response = await HttpHelpers.GetFromApi<WebDepartment>(url, new CancellationToken(), 2, headerReq);

                returned.AddReturnedValue(Response);
                returned.value = Response?.value?.Data;
            }
            catch (Exception ex)
            {
                returned.AddError(EnSystem.department, ex.Message);
                WebErrorLog.Instance.StartLog(ex);
            }
            return returned;
        }


        /// <summary>
        /// Builds the URL from apiUrl, "/Get/" and the id. For id 5 it ends in
        /// "Department/WebDepartmentCompact/Get/5". Errors and exceptions are added to the result,
        /// and the wrapped WebResponse is passed back so the caller can check its status code.
        /// </summary>
        private static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebDepartment>>> GetDeparmentApiAsync(short id)
        {
            ReturnedSaveFuncInfoWithValue<WebResponse<WebDepartment>> returned = new ReturnedSaveFuncInfoWithValue<WebResponse<WebDepartment>>();
            try
            {

                var Response = await HttpHelpers.GetFromApi<WebDepartment>(apiUrl + "/Get/" + id.ToString());
                returned.AddReturnedValue(Response);
                returned.value = Response.value;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                returned.AddReturnedValue(ex);
            }
            return returned;
        }

    }
}
