/*
 * Reads and saves web application settings through the department API's AppSettings controller.
 * Each call creates its own HttpClient and disposes it when the method ends. The read call
 * authenticates with UserName, Password and KeyName request headers, while the save call sends the
 * credentials inside its JSON body through ApplictionSettingsModel. Both calls run inside a
 * JaegerMonitor. Both turn non-success status codes and exceptions into errors on the returned
 * object, and they log only exceptions that are not cancellations.
 */
using Newtonsoft.Json;

using PacketParser.BusinessLayer;
using PacketParser.Entities;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class AppSettingsClient
    {

        /// <summary>
        /// Used as the HttpClient base address, so relative paths like AppSettingsGetValue resolve
        /// beneath it. The trailing slash keeps the AppSettings segment in the resolved URI.
        /// </summary>
        private static string Url = HttpHelpers.ApiUrl + "AppSettings/";

        public static async Task<ReturnedSaveFuncInfoWithValue<WebApplicationSetting>> AppSettings_GetValueAsync(
            string userName
            , string pass
            , string name)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebApplicationSetting>();
            // Disposed when the method returns, so the monitor spans the whole call, failures
            // included.
            using var MonitorWithoutOp = new JaegerMonitor("AppSettings_GetValueAsync",
                 "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\DepartmentApiModel\\AppSettingsClient.cs", 60000);
            try
            {
                using var ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) };
                ClientHttp.DefaultRequestHeaders.Add("UserName", userName);
                ClientHttp.DefaultRequestHeaders.Add("Password", pass);
                ClientHttp.DefaultRequestHeaders.Add("KeyName", name.ToString());

                // ResponseHeadersRead completes as soon as the headers arrive, which leaves the
                // body to be read afterwards by ReadJsonResponseAsync.
                HttpResponseMessage response = await ClientHttp.GetAsync("AppSettingsGetValue", HttpCompletionOption.ResponseHeadersRead);
                if (response.IsSuccessStatusCode)
                {
                    var res = await HttpHelpers.ReadJsonResponseAsync<WebApplicationSetting>(response);
                    ret.value = res;
                }
                else
                {
                    // Both the numeric status and its name as text are recorded, so a 404 adds the
                    // code plus the message NotFound.
                    ret.AddReturnedHttpStatusCode(response.StatusCode);
                    ret.AddError(EnSystem.Department, response.StatusCode.ToString());
                }
            }
            catch (TaskCanceledException e) { ret.AddError(EnSystem.Department, e.Message); }
            catch (OperationCanceledException e) { ret.AddError(EnSystem.Department, e.Message); }
            catch (Exception e)
            { WebErrorLog.ErrorLogInstance.StartLog(e); ret.AddError(EnSystem.Department, e.Message); }

            return ret;
        }

        /// <summary>
        /// Sends the whole settings list in one POST. Only a non-success status adds errors, and
        /// the response body is never read, so any detail the server returns is not surfaced.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> AppSettings_SaveListAsync(
            string userName
            , string pass
            , List<WebApplicationSetting> lstApplicationSettings)
        {
            var ret = new ReturnedSaveFuncInfo();

            using var MonitorWithoutOp = new JaegerMonitor("AppSettings_SaveListAsync",
                 "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\DepartmentApiModel\\AppSettingsClient.cs", 60000);
            try
            {
                using var ClientHttp = new HttpClient() { BaseAddress = new Uri(Url) };
                // Credentials go in the body here instead of in headers as in the read call.
                // Json.ToStringJson serializes the wrapper, which is then sent as UTF-8
                // application/json.
                var httpContent = new StringContent(Json.ToStringJson(new ApplictionSettingsModel() { List = lstApplicationSettings, UserName = userName, Password = pass }), Encoding.UTF8, "application/json");

                var response = await ClientHttp.PostAsync("AppSettingsSaveList", httpContent);
                if (!response.IsSuccessStatusCode)
                {
                    ret.AddReturnedHttpStatusCode(response.StatusCode);
                    ret.AddError(EnSystem.Department, response.StatusCode.ToString(), "");
                }
            }
            catch (TaskCanceledException e) { ret.AddReturnedValue(e); }
            catch (OperationCanceledException e) { ret.AddReturnedValue(e); }
            catch (Exception e) { WebErrorLog.ErrorLogInstance.StartLog(e); ret.AddReturnedValue(e); }
            return ret;
        }
    }
}
