/*
 * Wraps calls to a remote file web service: listing files, deleting one by Guid, and uploading
 * bytes under a department and part. Each service call appends an action name to a shared base
 * address and posts through HttpHelpers.PostToApi inside a JaegerMonitor scope. It folds the
 * response or any exception into a ReturnedSaveFuncInfoWithValue instead of throwing. Before
 * uploading, it can build the file's public address with GetUrl and probe it with a HEAD request
 * in CheckExistUrLAsync, prefixing the name when something is already there. Two data classes at
 * the end carry a message-plus-result reply and paging parameters.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs.WebApi;
using PacketParser.SiteManagementApiModel;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace PacketParser.DepartmentApiModel
{
    public class FileCLient
    {
        /// <summary>
        /// Built once from HttpHelpers.ApiUrl when the class is first used; each endpoint below is
        /// this plus an action name such as "GetAll".
        /// </summary>
        static string Url = HttpHelpers.ApiUrl + "Webservice/File/";

        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebPageContainer<WebFileInfo>>>> GetAllAsync(WebApiBaseEventArgs<short> model)
        {
            ReturnedSaveFuncInfoWithValue<WebResponse<WebPageContainer<WebFileInfo>>> ret = new ReturnedSaveFuncInfoWithValue<WebResponse<WebPageContainer<WebFileInfo>>>();
            using (JaegerMonitor monitor = new JaegerMonitor())
                try
                {
                    string CompleteUrl = Url + "GetAll";
                    ReturnedSaveFuncInfoWithValue<WebResponse<WebPageContainer<WebFileInfo>>> res = await HttpHelpers.PostToApi<WebPageContainer<WebFileInfo>, WebApiBaseEventArgs<short>>(model, CompleteUrl);
                    ret.AddReturnedValue(res);
                    // Copies the payload as well as the status, so callers read the paged file
                    // list from ret.value.
                    ret.value = res.value;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Exceptions raised inside the try are logged and recorded on the result
                    // rather than rethrown, so the caller gets a result object instead of an
                    // exception.
                    ret.AddReturnedValue(ex);
                }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<bool>>> DeleteAsync(WebApiBaseEventArgs<Guid> model)
        {
            ReturnedSaveFuncInfoWithValue<WebResponse<bool>> ret = new ReturnedSaveFuncInfoWithValue<WebResponse<bool>>();
            using (JaegerMonitor monitor = new JaegerMonitor())
                try
                {
                    string CompleteUrl = Url + "Delete";
                    // Passes a 15-second timeout in place of PostToApi's default.
                    ReturnedSaveFuncInfoWithValue<WebResponse<bool>> res = await HttpHelpers.PostToApi<bool, WebApiBaseEventArgs<Guid>>(model, CompleteUrl, timeOutMilliSeconds: 15000);
                    ret.AddReturnedValue(res);
                    ret.value = res.value;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<string>>> CreateAsync(short depId,
            WebApiBaseEventArgs<FileManagement_Parts> model, string fileName, byte[] fileBytes, string localPath, bool renameIfExist)
        {
            using (JaegerMonitor monitor = new JaegerMonitor())
            {
                ReturnedSaveFuncInfoWithValue<WebResponse<string>> ret = new ReturnedSaveFuncInfoWithValue<WebResponse<string>>();
                try
                {
                    // Rejects files over 1,000,000 bytes only when localPath is non-empty; with an
                    // empty localPath any size goes on to upload. The error is returned on ret,
                    // not thrown.
                    if (fileBytes.Length > 1000000 && localPath != string.Empty)
                    {
                        ret.AddError(EnSystem.AccountingDepartment, "در تغییر انداره فایل خطا روی داده است");
                        return ret;
                    }

                    if (renameIfExist)
                    {
                        // Probes the address the file would have under its current name in this
                        // department and part.
                        if (await CheckExistUrLAsync(GetUrl(depId, model.Key, fileName, "")))
                        {
                            // Prefixes the first ten characters of a new Guid, e.g. "report.png"
                            // becomes "3f2a9c1b-7report.png", since those characters include the
                            // first hyphen.
                            fileName = Guid.NewGuid().ToString().Substring(0, 10) + fileName;
                        }
                    }

                    Dictionary<string, string> headerItems = new Dictionary<string, string>();
                    string CompleteUrl = Url + "Create";
                    // Strips plus signs after any renaming, so "a+b.png" is sent as "ab.png".
                    fileName = fileName.Replace("+", "");
                    // Builds a new request that reuses the caller's credentials, source and device
                    // fields but carries part, name and bytes as its body.
                    WebApiBaseEventArgs<FileCreateApiModel> requestObject = new WebApiBaseEventArgs<FileCreateApiModel>(new FileCreateApiModel()
                    {
                        Part = model.Key,
                        FileName = fileName,
                        FileBytes = fileBytes
                    }, model.UserName, model.PassWord, model.ENSource, model.AndroidIme);
                    ReturnedSaveFuncInfoWithValue<WebResponse<string>> res = await HttpHelpers.PostToApi<string, WebApiBaseEventArgs<FileCreateApiModel>>(requestObject, CompleteUrl, headerItems, false);
                    ret.AddReturnedValue(res);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// Joins department id, the remote folder name Utilities.GetRemoteFileAttribute returns for
        /// the part, and the file name; returns an empty string if that lookup throws.
        /// </summary>
        public static string GetUrl(short depId, FileManagement_Parts directory, string pic, string subDirectory = "")
        {
            try
            {
                return string.Format("https://www.files-host.example/WebService/files/{0}/{1}/{2}", depId, Utilities.GetRemoteFileAttribute(directory),
                    pic);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }

        public static async Task<bool> CheckExistUrLAsync(string url, short tryCount = 2)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "HEAD";
                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Only these four image content types count as existing; a successful reply of any
                // other type returns false.
                if (response.ContentType.ToLower() == "image/jpeg")
                    return true;
                if (response.ContentType.ToLower() == "image/png")
                    return true;
                if (response.ContentType.ToLower() == "image/jpg")
                    return true;
                if (response.ContentType.ToLower() == "image/gif")
                    return true;
                return false;
            }
            catch (WebException wex) when (wex.Status == WebExceptionStatus.Timeout)
            {
                // Retries with one fewer try. With the default of 2, that allows up to three
                // requests; if the last one also times out, the file is treated as existing.
                if (tryCount > 0)
                    return await CheckExistUrLAsync(url, --tryCount);
                return true;
            }
            catch (Exception ex)
            {
                // Any other failure counts as not existing. That includes a 404, which GetResponse
                // raises as a WebException.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }
    }

    /// <summary>
    /// Reply shape pairing a text message with a typed result.
    /// </summary>
    public class GenericApiResponse<T>
    {
        public string Message { get; set; }
        public T Result { get; set; }
    }

    /// <summary>
    /// Paging and date-range parameters for a query on one customer Guid within one department.
    /// </summary>
    public class GetGardeshModel
    {
        public Guid CusGuid { get; set; }
        public short DepId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int EachPageCount { get; set; }
        public int CurrentPageNumber { get; set; }
    }
}
