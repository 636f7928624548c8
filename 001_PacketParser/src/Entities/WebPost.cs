/*
 * Describes a web post (image, link, active date range, title, type, status, metadata and source)
 * and calls a remote HTTP API through HttpHelpers to list, delete and save posts. The two static
 * list methods return the deserialized data, or null on an API error or exception. DeleteAsync and
 * SaveAsync return a ReturnedSaveFuncInfo that carries errors instead of throwing. The date-text
 * and display properties are computed on read from the stored dates and enums.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class WebPost : Interfaces.Global.IPost
    {
        public byte[] Image { get; set; }
        public string Link { get; set; }
        public DateTime Startdate { get; set; }
        public string StartDateSh => Calendar.MiladiToShamsi(Startdate);
        public DateTime EndDate { get; set; }
        public string EndDateSh => Calendar.MiladiToShamsi(EndDate);

        public string Title { get; set; }
        public EnTypePost Type { get; set; }
        public string TypeDisplay => Type.GetDisplay();
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        public Dictionary<string, string> MetaData { get; set; }
        public ENSource Source { get; set; }   
        public string SourceDisplay => Source.GetDisplay();

        /// <summary>
        /// A null result means the call failed, so callers must tell it apart from an empty list.
        /// The timeout defaults to 15000 milliseconds.
        /// </summary>
        public static async Task<List<WebPost>> GetListAllAsync(string url = "http://webposts.example/webpost/getall", CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            try
            {
                var respone = await HttpHelpers.GetFromApi<List<WebPost>>(url, token, timeOutMilliSeconds: timeOutMilliSeconds);
                if (respone.HasError)
                    return null;
                return respone.value.Data;
            }
            catch (Exception e)
            {
                Serilog.Log.Error(e, "");
            }
            return null;
        }

        public static async Task<List<WebPost>> GetAllBySourceAsync(ENSource source, 
            string url = "http://webposts.example/webpost/getbysource", CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            try
            {
                // The enum is written into the query string by its name; for example,
                // ENSource.None adds "?source=None".
                var respone = await HttpHelpers.GetFromApi<List<WebPost>>(url + $"?source={source}", token, timeOutMilliSeconds: timeOutMilliSeconds);
                if (respone.HasError)
                    return null;
                return respone.value.Data;
            }
            catch (Exception e)
            {
                Serilog.Log.Error(e, "");
            }
            return null;
        }

        /// <summary>
        /// The guid is sent as a request header named "guid", not in the URL. HasError is checked
        /// first, so response.value is read only after a successful call. A status code of 400 or
        /// more also adds an error to the result. An exception is logged and attached to the
        /// result.
        /// </summary>
        public async Task<BusinessLayer.ReturnedSaveFuncInfo> DeleteAsync(Guid guid, string url = "http://webposts.example/webpost/delete", CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            var res = new BusinessLayer.ReturnedSaveFuncInfo();
            var param = new Dictionary<string, string>() { { "guid", guid.ToString() } };
            try
            {
                var response = await HttpHelpers.GetFromApi<BusinessLayer.ReturnedSaveFuncInfo>(url, token, 
                    headers: param, timeOutMilliSeconds: timeOutMilliSeconds);
                if (response.HasError || (int)response.value.HttpClietnStatusCode >= 400)
                    res.AddError("عملیات حذف با موفقیت انجام نشد");
            }
            catch (Exception e)
            {
                Serilog.Log.Error(e, "");
                res.AddReturnedValue(e);
            }
            return res;
        }

        /// <summary>
        /// Posts this object and returns the API's own result, adding an error message to it when
        /// the API reports a failure. Only an exception falls back to the local result, with the
        /// exception attached.
        /// </summary>
        public async Task<BusinessLayer.ReturnedSaveFuncInfo> SaveAsync(string url = "http://webposts.example/webpost/save", CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            var res = new BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                var response = await HttpHelpers.PostToApi(this, url, timeOutMilliSeconds: timeOutMilliSeconds);
                if (response.HasError)
                    response.AddError("عملیات ذخیره سازی با موفقیت انجام نشد");
                return response;
            }
            catch(Exception e)
            {
                Serilog.Log.Error(e, "");
                res.AddReturnedValue(e);
            }
            return res;
        }
    }
}
