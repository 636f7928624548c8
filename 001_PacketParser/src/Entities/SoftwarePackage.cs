/*
 * Describes one published software package and exchanges package records with a remote package
 * service. Instance properties hold the package data and derive display text from it: the version
 * as major.minor.build, source and channel display names, a comma-joined list of files to remove,
 * and the zip name taken from Url. The static helpers build request URLs from BaseUrl. Reads go
 * through HttpHelpers.GetFromApi, saves go through HttpHelpers.PostToApi, and deletes use a plain
 * HttpClient GET. Each helper treats exceptions in its own way: GetFromApiAsync and SaveAsync
 * report them in the returned object, the list reads log them and return an empty list or null,
 * and DeleteAsync logs and rethrows.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class SoftwarePackage
    {
        /// <summary>
        /// Every helper below appends its endpoint and query string directly to this value, so it
        /// must end with a slash.
        /// </summary>
        private static string BaseUrl => "http://packages.example/softwarepackage/";
        public int Id { get; set; }
        /// <summary>
        /// فایل سازمانده
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// فایل توضیحات
        /// </summary>
        public string DescriptionUrl { get; set; }
        public DateTime CreationDate { get; set; }
        /// <summary>
        /// زمان انتشار
        /// </summary>
        public string CreationDateSh => CreationDate.MiladiToShamsi();
        public ENSource Source { get; set; }
        public string SourceForDispaly => Source.GetDisplay();
        public string Version { get; set; }
        public string VersionForDisplay
        {
            get
            {
                string tmp = string.Empty;
                try
                {
                    var cur = new System.Version(this.Version);
                    tmp = $"{cur.Major}.{cur.Minor}.{cur.Build}";
                }
                catch (Exception e)
                {
                    Log.Error(e, "");
                }

                return tmp;
            }
        }
        public long VersionLong => Utilities.VersionStringToLong(Version);
        public PackageChannel Channel { get; set; }
        public string ChannelForDispaly => Channel.GetDisplay();
        public long Crc { get; set; }
        public string ExecutionFileName { get; set; }
        public List<string> FilesForRemove { get; set; }
        public string FilesForRemoveDisplay
        {
            get
            {
                // The counter tracks the position, so only the last item, where Count equals
                // counter + 1, gets no trailing comma. For example ["a.dll", "b.exe"] gives
                // "a.dll,b.exe", and a null or empty list gives "".
                string removedFilesName = "";
                int counter = 0;
                if (FilesForRemove != null)
                    foreach (var removeFile in FilesForRemove)
                    {
                        removedFilesName += removeFile;
                        if (FilesForRemove.Count != counter + 1)
                        {
                            removedFilesName += ",";
                        }

                        counter++;
                    }
                return removedFilesName;
            }
        }
        /// <summary>
        /// Uses the last piece that SplitString returns for "/" as the zip file name. A null Url,
        /// or a null result from SplitString, yields an empty string.
        /// </summary>
        public string GetZipFileName() => Url?.SplitString("/")?.LastOrDefault() ?? "";

        #region HttpHelpers
        public static async Task<ReturnedSaveFuncInfoWithValue<SoftwarePackage>> GetFromApiAsync(ENSource source, PackageChannel channel = PackageChannel.Stable, CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            ReturnedSaveFuncInfoWithValue<SoftwarePackage> result = new ReturnedSaveFuncInfoWithValue<SoftwarePackage>();


            try
            {
                // source and channel are sent as their short values, and the token, the value 3,
                // null and the timeout are passed unchanged to GetFromApi.
                var r = await HttpHelpers.GetFromApi<SoftwarePackage>($"{BaseUrl}getlatest?source={(short)source}&channel={(short)channel}", token, 3, null, timeOutMilliSeconds);
                if (r.HasError)
                {
                    result.AddError(r.Messages);
                    return result;
                }
                // A successful call with no data returns a result with neither a value nor an
                // error, so callers must check value for null as well as HasError.
                if (r.value.Data == null)
                {
                    return result;
                }
                result.value = r.value.Data;
            }
            catch (OperationCanceledException e)
            {

                // Exceptions are recorded in the result instead of being thrown, and every catch
                // branch does the same.
                result.AddReturnedValue(e);
            }
            catch (HttpRequestException e)
            {

                result.AddReturnedValue(e);
            }
            catch (TimeoutException e)
            {
                result.AddReturnedValue(e);
            }
            catch (Exception e)
            {

                result.AddReturnedValue(e);
            }
            return result;
        }
        public static async Task<List<SoftwarePackage>> GetListFromApiAsync(ENSource source, CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            var result = new List<SoftwarePackage>();
            try
            {
                var x = await HttpHelpers.GetFromApi<List<SoftwarePackage>>($"{BaseUrl}getallbysource?source={(short)source}", token, 3, null, timeOutMilliSeconds);
                if (!x.HasError)
                {
                    // On success the list is returned exactly as Data holds it. An error result or
                    // an exception returns the empty list created above.
                    return x.value.Data;
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "");
            }
            return result;
        }
        public static async Task<List<SoftwarePackage>> GetListFromApiAsync2( CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            try
            {
                var x = await HttpHelpers.GetFromApi<List<SoftwarePackage>>($"{BaseUrl}getall", token, 3, null, timeOutMilliSeconds);
                if (!x.HasError)
                {
                    return x.value.Data;
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "");
            }
            // Unlike GetListFromApiAsync, this unfiltered getall read returns null rather than an
            // empty list when the call fails.
            return null;
        }
        public static async Task DeleteAsync(int id, CancellationToken token = default, int timeOutMilliSeconds = 15000)
        {
            try
            {
                using (HttpClient clientHttp = new HttpClient())
                {
                    // The timeout is given in milliseconds, so the default 15000 becomes fifteen
                    // seconds. A new HttpClient is created and disposed on each call.
                    clientHttp.Timeout = new TimeSpan(0, 0, 0, 0, timeOutMilliSeconds);
                    HttpResponseMessage response = await clientHttp.GetAsync($"{BaseUrl}delete?row={id}", token);
                    // A non-success status throws here; otherwise the body is read and then
                    // discarded.
                    response.EnsureSuccessStatusCode();
                    await response.Content.ReadAsStringAsync();
                    return;
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "");
                // The exception is logged and then rethrown, so callers see delete failures
                // directly.
                throw;
            }
        }
        public static async Task<ReturnedSaveFuncInfo> SaveAsync(SoftwarePackage item)
        {
            try
            {
                // No token or timeout is passed. An exception is logged and turned into a failed
                // ReturnedSaveFuncInfo through AddReturnedValue.
                return await HttpHelpers.PostToApi<SoftwarePackage>(item, $"{BaseUrl}save");
            }
            catch (Exception e)
            {
                Log.Error(e, "");
                return new ReturnedSaveFuncInfo().AddReturnedValue(e);
            }
        }
        #endregion
    }
}
