/*
 * Calls remote file endpoints and reports results in ReturnedSaveFuncInfo wrappers.
 * DeleteWebFileInforClient counts only a 204 reply as success. GetFilesOutOfcapcity fetches a
 * department's files through DepClient and, when their total size reaches the capacity, returns
 * the older files past that point. MoveFile posts with fixed credential headers.
 */
using PacketParser.Entities;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Linq;
using PacketParser.BusinessLayer;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class WebFileInfoClient
    {

      
        /// <summary>
        /// hostUrl is joined to the route as is, so it must end with a slash.
        /// </summary>
        public static async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> DeleteWebFileInforClient(WebFileInfo webFile, string hostUrl,
                                                                                          string userName, string password)
        {
            BusinessLayer.ReturnedSaveFuncInfo ret = new BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                Dictionary<string, string> headers = new Dictionary<string, string>();
                headers.Add("username", userName);
                headers.Add("password", password);
                HttpResponseMessage response = await HttpHelpers.PostStreamAsync(webFile, hostUrl + "api/FileInfo/DeleteFile",
                    headers);
                if (response.StatusCode != HttpStatusCode.NoContent)
                {
                    ret.AddReturnedHttpStatusCode(response.StatusCode);
                    // Any reply but 204, including 200, counts as a failure. The response text is
                    // added as an Api error only if recording the status code alone left HasError
                    // false.
                    if (!ret.HasError)
                        ret.AddError(EnSystem.Api,
                            Utilities.ReturnResponseError(response));
                }
            }
            catch (System.Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }





        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebFileInfo>>> GetFilesOutOfcapcity(short depid,FileManagement_Parts part,
            long capcity,string hostAddress,string userName, string password, CancellationToken token)
        {
            ReturnedSaveFuncInfoWithValue<List<WebFileInfo>> ret = new ReturnedSaveFuncInfoWithValue<List<WebFileInfo>>();
            ret.value = new List<WebFileInfo>();
            try
            {
                ReturnedSaveFuncInfoWithValue<List<WebFileInfo>> response = await DepClient.GetDepFiles(depid,part,hostAddress,userName, password, token);
                // On a failed fetch the DepClient result itself is returned, with its list
                // replaced by an empty one so callers get no null list on that path.
                if (response?.HasError == true)
                {
                    response.value = new List<WebFileInfo>();
                    return response;
                }
                if(response?.value?.Any()==true)
                {
              
                    long cap = response.value.Sum(p => p.FileLen);
                    // Below capacity nothing needs selecting, so an empty list goes back with an
                    // information note on the used bytes.
                    if(cap<capcity)
                    {
                        ret.AddInformation(string.Format("Used space()% {0}(bytes) from {1:N0}(bytes)", 
                            cap.ToString("N0"),capcity), "FileSize");
                        return ret;
                    }
                    // Files are walked newest first, so the running total fills with recent files
                    // and the ones reached after it hits capacity are the older ones. Example:
                    // capacity 100 and sizes 40, 50, 30, 20 give totals 40, 90, 120, 140, so the
                    // 30 and 20 files are picked, including the file that crosses the limit.
                    response.value = response.value.OrderByDescending(p => p.Modified).ToList();
                    long sum = 0;
                   if(response.value != null)
                        foreach (var item in response.value)
                        {
                            // checked makes an overflowing total throw, and the catch turns that
                            // into a null value.
                            sum = checked(sum + item.FileLen);
                            if(sum >= capcity)
                            {
                                ret.value.Add(item);
                            }
                        }
                }
                else
                    return ret;
            }
            catch (System.Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.value = null;
            }
            // Returns the picks oldest first; a null value from the catch stays null.
            ret.value = ret.value?.OrderBy(p => p.Modified)?.ToList();
            return ret;
        }

        /// <summary>
        /// There is no try/catch here, so any exception from PostToApi reaches the caller.
        /// </summary>
        public static Task<ReturnedSaveFuncInfoWithValue<PacketParser.Entities.WebResponse<string>>> MoveFile(WebFileInfo info)
        {
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("UserName", "<API_USERNAME>");
            headers.Add("Password", "<API_PASSWORD>");
            
            return HttpHelpers.PostToApi<string, WebFileInfo>(info,
                 HttpHelpers.ApiUrl + "Department/File/MoveFile" , headers);

        }

    }
}
