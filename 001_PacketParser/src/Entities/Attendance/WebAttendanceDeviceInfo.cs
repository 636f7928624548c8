/*
 * Represents an attendance device as a serializable record and provides static helpers that map a
 * device-type string to a model and a port, check registration input, and call the web API to
 * read, save and update devices and their last log-on records. Every API helper builds its
 * endpoint from the static Url base or from HttpHelpers.ApiUrl. Each helper catches failures, logs
 * them through WebErrorLog, and reports them inside a ReturnedSaveFuncInfo result, so callers
 * check that result rather than catching exceptions. The only state the helpers share is that base
 * address; no call has to come before another.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Attendance;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;

namespace PacketParser.Entities.Attendance
{
    public class WebAttendanceDeviceInfo : Serializable<WebAttendanceDeviceInfo>, IAttendanceDeviceInfo, IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        /// <summary>
        /// Built once when the type is initialized, so a later change to HttpHelpers.ApiUrl is not
        /// seen here. The trailing slash lets endpoint names be appended directly.
        /// </summary>
        private static string Url = HttpHelpers.ApiUrl + "AttendanceDeviceInfo/";
        public virtual short? DepId { get; set; }

        public string Name { get; set; }

        public long SerialId { get; set; }

        public int TerminalId { get; set; }

        public DeviceModelEnumType TerminalType { get; set; }
        /// <summary>
        /// Derived from TerminalType on every read and left out of JSON and XML, so it is never
        /// sent to or read back from the API.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string TerminalTypeString => TerminalType.GetDisplay();
        public int PortNumber { get; set; }

        public string Description { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }
        /// <summary>
        /// The attribute does not assign anything; the initializer does, so a new instance starts
        /// with Status true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public virtual DateTime? LastPingTime { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, so code that displays or concatenates it
        /// gets no null when no department has been set.
        /// </summary>
        public string DepName { get; set; } = "";

        public string SerialIdString { get; set; }

        /// <summary>
        /// Maps a device-type name to a model enum. For example, "S260" gives NP261. A null or
        /// unrecognised name falls to the default branch. That branch logs the name, posts a notice
        /// through the monitoring bot, and returns NP2815. If the logging or the notice throws, the
        /// catch returns EC160 instead.
        /// </summary>
        public static DeviceModelEnumType DetectDeviceType(string devicTypeString)
        {
            try
            {
                switch (devicTypeString)
                {
                    case "S200": return DeviceModelEnumType.NP2815;
                    case "S260": return DeviceModelEnumType.NP261;
                    case "M61": return DeviceModelEnumType.NP550;
                    case "Hyson": return DeviceModelEnumType.NP587;
                    default:
                        {
                            Log.Error("devicTypeString is not valid {@devicTypeString}", devicTypeString);
                            WebTelegramMessage.GetAttendanceRealTimeMonitoring_bot().Sent2web($"❌❌DevicType Send  IS=> {devicTypeString} ❌❌");

                            return DeviceModelEnumType.NP2815;
                        }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return DeviceModelEnumType.EC160;
            }
        }


        /// <summary>
        /// Returns the listening port as a string for a device-type name. "S200" and "S260" both
        /// give "5005", and "Hyson" gives "7005". Any other name, including "M61", which
        /// DetectDeviceType does accept, reaches the default branch. That branch posts a notice and
        /// returns "5005". An exception also ends in "5005".
        /// </summary>
        public static string DetectDevicePort(string devicTypeString)
        {
            try
            {
                switch (devicTypeString)
                {
                    case "S200":
                        return "5005";
                    case "S260":
                        return "5005";
                    case "Hyson":
                        return "7005";
                    default:
                        {
                            WebTelegramMessage.GetAttendanceRealTimeMonitoring_bot().Sent2web($"❌❌DevicPort Send  IS=> {devicTypeString} ❌❌");

                            return "5005";
                        }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "5005";
            }
        }
        /// <summary>
        /// Runs all three checks and does not stop at the first failure, so a single call can add
        /// up to three errors to the result. The early return and the final return hand back the
        /// same object. Callers must therefore read HasError rather than relying on which path
        /// returned.
        /// </summary>
        public static ReturnedSaveFuncInfo CheckValidtion(string serialNumber, long terminalId, string portNumber)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Count() here is the LINQ character count. For example, a 21-character serial
                // number is rejected, while one of exactly 20 characters passes.
                if (string.IsNullOrEmpty(serialNumber) || serialNumber.Count() > 20)
                {
                    ret.AddReturnedValue(ReturnedState.Error, $"شماره دستگاه {serialNumber} معتبر نمیباشد.");
                }
                // A port that parses to 0 is allowed through. Any other parsed value below 100 is
                // flagged. For example, "80" fails, while "5005" passes.
                if (portNumber.ParseToInt() != 0 && portNumber.ParseToInt() < 100)
                {
                    ret.AddReturnedValue(ReturnedState.Error, $"ترمینال صحیح نمی باشد{serialNumber} معتبر نمیباشد.");
                }
                // Zero is accepted; only a negative terminal id is an error.
                if (terminalId < 0)
                {
                    ret.AddReturnedValue(ReturnedState.Error, $"پورت دستگاه {serialNumber} معتبر نمیباشد.");
                }
                if (ret.HasError)
                {
                    return ret;
                }
            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ex);
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }
        /// <summary>
        /// Requests the latest log-on records for a device serial string. It turns each returned
        /// record into an information line that shows the device serial, the log time and the user
        /// id.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> GetLastRecordBySerialString(string serailString)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var builder = new UriBuilder(HttpHelpers.ApiUrl + $"Department/LogOnPerson/GetLastTardodSerailString/{serailString}/{100}");
                var query = HttpUtility.ParseQueryString(builder.Query);
                using var client = new HttpClient();
                HttpResponseMessage response;
                try
                {
                    // Cancellation, timeouts, an invalid request and transport failures all return
                    // the result with nothing added. In these cases the caller gets no error and
                    // no information lines. Only other exception types are logged and recorded.
                    response = await client.GetAsync(builder.ToString());
                }
                catch (OperationCanceledException)
                {
                    return ret;
                }
                catch (InvalidOperationException)
                {
                    return ret;
                }
                catch (HttpRequestException)
                {
                    return ret;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                    return ret;
                }
                if (response.IsSuccessStatusCode)
                {
                    // If any record's DeviceInfo is null, the loop throws. The outer catch then
                    // logs it, and the information lines added before that point remain in the
                    // result.
                    var groups = Json.FromJson<List<WebAttendanceLogOnPerson>>(await response.Content.ReadAsStringAsync());
                    foreach (var item in groups)
                    {
                        ret.AddInformation(message: $"Device Serial Number iS :{item.DeviceInfo.SerialIdString} => ⏰ LogTime: {item.LogTime} , Personal Code: {item.UserId}  ⏰");
                    }
                }
                else
                {
                    // On a non-success status, the body is read as a JSON string and recorded as
                    // an error under EnSystem.PacketParser.
                    var error = Json.FromJson<string>(await response.Content.ReadAsStringAsync());
                    ret.AddError(EnSystem.PacketParser, error);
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
        /// Works the same way as GetLastRecordBySerialString, including the silent return on
        /// network and cancellation errors. The only difference is that the endpoint is keyed by
        /// the department id string instead of a serial string.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> GetLastRecord(string depid)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var builder = new UriBuilder(HttpHelpers.ApiUrl + $"Department/LogOnPerson/GetLastTardod/{depid}/{100}");
                var query = HttpUtility.ParseQueryString(builder.Query);
                using var client = new HttpClient();
                HttpResponseMessage response;
                try
                {
                    response = await client.GetAsync(builder.ToString());
                }
                catch (OperationCanceledException)
                {
                    return ret;
                }
                catch (InvalidOperationException)
                {
                    return ret;
                }
                catch (HttpRequestException)
                {
                    return ret;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                    return ret;
                }
                if (response.IsSuccessStatusCode)
                {
                    var groups = Json.FromJson<List<WebAttendanceLogOnPerson>>(await response.Content.ReadAsStringAsync());
                    foreach (var item in groups)
                    {
                        ret.AddInformation(message: $"Device Serial Number iS :{item.DeviceInfo.SerialIdString} => ⏰ LogTime: {item.LogTime} , Personal Code: {item.UserId}  ⏰");
                    }
                }
                else
                {
                    var error = Json.FromJson<string>(await response.Content.ReadAsStringAsync());
                    ret.AddError(EnSystem.PacketParser, error);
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
        /// Looks up one device by serial number. The API response is both merged into the result
        /// and stored as its value. A WebException is logged only as a warning, and every other
        /// exception is logged as an error. A null serialNumber throws at ToString() and is handled
        /// by the general catch.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebAttendanceDeviceInfo>>> GetDataAsync(string serialNumber, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebResponse<WebAttendanceDeviceInfo>>();
            try
            {
                var res = await HttpHelpers.GetFromApi<WebAttendanceDeviceInfo>(Url + "GetDeviceBySerial/" + serialNumber.ToString(), token);
                ret.AddReturnedValue(res);
                ret.value = res.value;
            }
            catch (System.Net.WebException ex)
            {
                WebErrorLog.Instance.Warning(ex);
                ret.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ex);
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }

        /// <summary>
        /// Posts the whole item to the save endpoint and returns the Guid from the API response.
        /// The local Url hides the static field, so the static one is named through the class.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<Guid>>> Save_Device(WebAttendanceDeviceInfo item)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebResponse<Guid>>();
            try
            {
                string Url = WebAttendanceDeviceInfo.Url + "SaveDeviceInfoAsync";
                var res = await HttpHelpers.PostToApi<Guid, WebAttendanceDeviceInfo>(item, Url);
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

        /// <summary>
        /// Posts the numeric id both in the path and as the body. The value is the inner Data of
        /// the response. It stays null when the API returns no payload, because of the ?. operator.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<ReturnedSaveFuncInfo>>> UpdateLastOnlineTime(long item)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebResponse<ReturnedSaveFuncInfo>>();
            try
            {
                string Url = WebAttendanceDeviceInfo.Url + "/LastPing/" + item.ToString();
                var res = await HttpHelpers.PostToApi<WebResponse<ReturnedSaveFuncInfo>, long>(item, Url);
                ret.AddReturnedValue(res);
                ret.value = res.value?.Data;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
        /// <summary>
        /// Sends the device Guid to the SetDepartmentId endpoint with no department id or name. It
        /// returns whatever device record the API sends back.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebAttendanceDeviceInfo>>> Del_Department_Id(Guid deviceGuid, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebResponse<WebAttendanceDeviceInfo>>();
            try
            {
                var res = await HttpHelpers.GetFromApi<WebAttendanceDeviceInfo>(Url + "SetDepartmentId/" + deviceGuid.ToString(), token); ;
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
        /// <summary>
        /// Passes the department id and name as path segments exactly as given, with no encoding.
        /// For example, a name that contains a slash adds an extra segment to the URL.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<WebResponse<WebAttendanceDeviceInfo>>> SetDepartmentId(Guid deviceGuid, short depId, string depName, CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<WebResponse<WebAttendanceDeviceInfo>>();
            try
            {
                var res = await HttpHelpers.GetFromApi<WebAttendanceDeviceInfo>(Url + "SetDepartmentId/" + deviceGuid.ToString() + "/" + depId + "/" + depName, token);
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
        /// <summary>
        /// Loads the device list for a department. The department filter and the login values go as
        /// request headers, not as query parameters. A null depid is sent as "0".
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<List<WebAttendanceDeviceInfo>>> LoadALLDataAsync(short? depid, CancellationToken token = default)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<WebAttendanceDeviceInfo>>();
            try
            {
                string Url = WebAttendanceDeviceInfo.Url + "GetListOfDevice";
                var params2 = new Dictionary<string, string>();
                if (depid == null)
                {
                    params2.Add("depId", "0");
                }
                else
                {
                    params2.Add("depId", depid.ToString());
                }

                params2.Add("UserName", "YOUR_API_USERNAME");
                params2.Add("Password", "YOUR_API_PASSWORD");
                var reultVava = await HttpHelpers.GetFromApi<List<WebAttendanceDeviceInfo>>(Url, token, headers: params2);
                // When the API call fails, its errors are copied in and the method returns early,
                // so value stays at its default. The caller must check HasError before reading
                // value.
                if (reultVava.HasError)
                {
                    ret.AddReturnedValue(reultVava);
                    return ret;
                }
                ret.value = reultVava.value.Data;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The flag is set before base.Dispose() is called. Because of that order, a second call,
        /// or a re-entry into this method from the base, returns at once instead of disposing
        /// twice. An exception from the base is logged and not rethrown.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (IsDisposed)
                    return;

                IsDisposed = true;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

    }
}
