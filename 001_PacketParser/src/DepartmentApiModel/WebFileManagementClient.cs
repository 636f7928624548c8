/*
 * Reads, saves and deletes web file management records through the API under
 * Department/WebFileManagement/. Each method opens a JaegerMonitor that is disposed on exit, calls
 * an HttpHelpers verb and merges the reply into a ReturnedSaveFuncInfo. On an exception it logs
 * the exception and folds it into the result instead of throwing. The getters prefill a default
 * value, so callers get an empty list or a blank record when the call fails.
 */
using System.Collections.Generic;
using System.Threading;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace PacketParser.DepartmentApiModel
{
    public class WebFileManagementClient
    {
        /// <summary>
        /// Built once when the type initializes, so a later change to HttpHelpers.ApiUrl is not
        /// picked up here.
        /// </summary>
        private static string Url = HttpHelpers.ApiUrl + "Department/WebFileManagement/";
        public async static System.Threading.Tasks.Task<ReturnedSaveFuncInfoWithValue<List<WebFileManagement>>> GetAllApps(
            FileManagement_Parts part,CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebFileManagement>>
            {
                value = new List<WebFileManagement>()
            };
            using var monitor = new JaegerMonitor();
            try
            {
                // The enum is sent as its short number in the path, e.g. GetAllByPart/3 for a part
                // whose value is 3.
                var response = await HttpHelpers.GetFromApi<List<WebFileManagement>>(string.Format("{0}GetAllByPart/{1}", Url, (short)part), token);
                ret.AddReturnedValue(response);
                // Data is copied only when merging the reply raised no error; otherwise the empty
                // list stays.
                if (!ret.HasError)
                {
                    ret.value = response.value.Data;
                }
                return ret;
            }
            catch (System.Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
                return ret;
            }
        }


        public async static System.Threading.Tasks.Task<ReturnedSaveFuncInfoWithValue<WebFileManagement>> GetById(int id, CancellationToken token)
        {
            using var monitor = new JaegerMonitor();
            ReturnedSaveFuncInfoWithValue<WebFileManagement> ret =
                new ReturnedSaveFuncInfoWithValue<WebFileManagement>
                {
                    value = new WebFileManagement()
                };
            try
            {
                var response = await HttpHelpers.GetFromApi<WebFileManagement>(string.Format("{0}GetById/{1}", Url, id), token);
                ret.AddReturnedValue(response);
                if (!ret.HasError)
                {
                    // On error the blank WebFileManagement from the initializer is what is
                    // returned.
                    ret.value = response.value.Data;
                }
                return ret;
            }
            catch (System.Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
                return ret;
            }
        }

        public async static System.Threading.Tasks.Task<ReturnedSaveFuncInfo> SaveFile(WebFileManagement item)
        {
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();
            using var monitor = new JaegerMonitor();
            try
            {
                // Only the merged status is kept; any data the save returns is dropped.
                var response = await HttpHelpers.PostToApi(item, Url + "SaveFile");
                ret.AddReturnedValue(response);
            }
            catch (System.Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        public async static System.Threading.Tasks.Task<ReturnedSaveFuncInfo> DeleteFile(int id, CancellationToken token)
        {
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();
            using var monitor = new JaegerMonitor();
            try
            {
                Dictionary<string, string> headers = new Dictionary<string, string>();
                // The id goes in an ID header on a GET rather than in the route.
                headers.Add("ID", id.ToString());
                var response = await HttpHelpers.GetFromApi<bool>(Url + "DeleteFile", token, 2, headers);
                // The bool reply's own value is not inspected; success depends only on what
                // AddReturnedValue records.
                ret.AddReturnedValue(response);
            }
            catch (System.Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
