/*
 * Queues alert messages and posts them through a relay web service to chat channels, and also
 * holds preset channel settings and packet helpers for save requests and responses. Callers take a
 * preset from a static factory or the config constructor, then call Sent2web. Sent2web formats the
 * text, starts the one background consumer on first use and posts the instance to a static buffer
 * shared by all instances. The consumer cancels any earlier send with the same Guid and starts
 * Sent2webAsync_, which waits briefly, takes a per-Guid semaphore and sends over HTTP.
 * DataReceived routes incoming packets to the save events until Dispose clears them.
 */
using Newtonsoft.Json;
using PacketParser.Assistance;
using PacketParser.EventArgs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using PacketParser.Entities.Interfaces;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Dataflow;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebTelegramMessage : Serializable<WebTelegramMessage>, IReceiver, INpDisposable, IDisposable, ITelegramConfig
    {

        /// <summary>
        /// Used in two places: as the cap on queued messages in Sent2web (more than 100 waiting
        /// drops them all) and as the 100 ms delay at the start of Sent2webAsync_.
        /// </summary>
        private const int ChunckSizeKB = 100;

        #region Private Properties

        /// <summary>
        /// Only the Message setter applies this cap; text appended straight to the field is not
        /// cut.
        /// </summary>
        private int MaxLen = 4000;
        private string message;

        #endregion

        #region Properties

        public string Message
        {
            // Each read that finds a Url appends it on a new line and then clears Url, so the link
            // is added to the text only once. For example, message "x" with Url "u" reads as
            // "x\r\nu", and later reads stay the same.
            get
            {
                if (!string.IsNullOrEmpty(Url))
                {
                    message += "\r\n" + Url;
                    Url = "";
                }

                return message;
            }
            set
            {
                // Longer text keeps only its first MaxLen characters, so a 5000-character value is
                // stored as its first 4000.
                if (!string.IsNullOrEmpty(value) && value.Length > MaxLen)
                {
                    value = value.Substring(0, MaxLen);
                }

                message = value;
            }
        }

        /// <summary>
        /// Shared by all instances; when set on Windows, each send appends the user name it
        /// returns.
        /// </summary>
        public static IWindowsPlatform WindowsPlatform { get; set; } = null;

        /// <summary>
        /// Shared by all instances; when not empty, each send appends it as a "UserInfo:#" line.
        /// </summary>
        public static string UserInfo { get; set; } = null;

        /// <summary>
        /// The Telegram relay that Sent2web posts to.
        /// </summary>
        public static string RelayUrl { get; set; } = "http://www.webservice.example/Telegram/SendMessage/";

        public string ApiKey { get; set; }

        public long ContactId { get; set; }

        public string ContactInfo { get; set; }

        public EnTelegramType contactType { get; set; }

        public string ImageUrl { get; set; }

        public string ImageName { get; set; }

        public string VideoUrl { get; set; }

        public string VideoName { get; set; }

        public string FileUrl { get; set; }

        public string FileName { get; set; }

        public string Url { get; set; }

        public string UrlCaption { get; set; }

        /// <summary>
        /// Key that links repeated sends of one message: a newer queued send with the same Guid
        /// cancels the older one, and sends with the same Guid share one semaphore.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime Modified { get; set; } = DateTime.Now;
        #endregion

        #region Constructors

        public WebTelegramMessage()
        {
        }
        /// <summary>
        /// Copies the settings only when the config has a non-empty ApiKey; otherwise ApiKey stays
        /// null and Sent2web returns without queueing anything.
        /// </summary>
        public WebTelegramMessage(WebTelegramConfig config)
        {
            if (!string.IsNullOrEmpty(config?.ApiKey))
            {
                ApiKey = config.ApiKey;
                contactType = config.contactType;
                ContactInfo = config.ContactInfo;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns null for a null sequence; otherwise builds SaveRequest packets for the
        /// TelegramMessage type. Errors are logged and then rethrown, and the monitor scope ends
        /// when the method returns.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebTelegramMessage> Messages)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                return Messages == null ? null : Utilities.GeneratePackets(Messages, PacketType.TelegramMessage, (short)TelegramMessageActions.SaveRequest, null, false, null, 0, true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Same as GenerateSaveRequest but with the SaveResponse action and false as the last
        /// argument.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                return responses == null ? null : Utilities.GeneratePackets(responses, PacketType.TelegramMessage, (short)TelegramMessageActions.SaveResponse, null, false, null, 0, false);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        #endregion

        #region WebTelegramMessage References

        /// <summary>
        /// Each preset returns a new instance, so callers can change Message or Guid without
        /// affecting other callers. Several presets share one ApiKey and differ only in their
        /// channel.
        /// </summary>
        public static WebTelegramMessage GetNp_CallerIdService_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_1", ContactInfo = "@example_callerid_service", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetWebServiceMonitoring_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_2", ContactInfo = "@example_webservice_monitoring", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_AccountingImportFromHost_bot()
        {

            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_3", ContactInfo = "@example_accounting_import", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage Get_QueryTimedOut_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_4", ContactInfo = "@example_query_timeout", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage Get_LkOnlineoperations_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_5", ContactInfo = "@example_online_operations", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetAttendanceRealTimeMonitoring_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_6", ContactInfo = "@example_attendance_monitoring", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage ContactUs_bot()
        {

            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_7", ContactInfo = "@example_adv_group", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_ErrorHanlerUnhandled_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_8", ContactInfo = "@example_unhandled_errors", contactType = EnTelegramType.Chanel };
        }


        public static WebTelegramMessage GetNp_Advertise_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_9", ContactInfo = "@example_advertise", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_WordpressSupportDepartment_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_9", ContactInfo = "@example_wordpress_errors", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_QueueAbandonCallings_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_10", ContactInfo = "@example_canceled_calls", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_SupportCallings_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_10", ContactInfo = "@example_callings", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_AdministratorCallCenterAlarm_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_10", ContactInfo = "@example_pbx_status", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_SupportCallCenterAlarm_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_10", ContactInfo = "@example_callcenter_alarm", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_CallCenter_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_9", ContactInfo = "@example_callcenter", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_Wordpress1_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_11", ContactInfo = "@example_wordpress_exception", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetHotelAlvirex_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_9", ContactInfo = "@example_device_a", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetCalnoNo_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_9", ContactInfo = "@example_realtime_attendance", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_Lk_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_12", ContactInfo = "@example_lk_group", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_Ticket_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_13", ContactInfo = "@example_ticket_reporter", contactType = EnTelegramType.Chanel };
        }

        /// <summary>
        /// The optional Url and caption are stored with the preset. The Url is appended to the text
        /// the first time Message is read.
        /// </summary>
        public static WebTelegramMessage GetNp_RestApi_bot(string telegramUrl = "", string telegramUrlCaption = "")
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_14", ContactInfo = "@example_supporter_errors", contactType = EnTelegramType.Chanel, Url = telegramUrl, UrlCaption = telegramUrlCaption };
        }

        public static WebTelegramMessage GetNp_Supporter_bot(string telegramUrl = "", string telegramUrlCaption = "")
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_14", ContactInfo = "@example_supporter_errors", contactType = EnTelegramType.Chanel, Url = telegramUrl, UrlCaption = telegramUrlCaption };
        }

        public static WebTelegramMessage GetNp_ServerMessaging_bot(string telegramUrl = "", string telegramUrlCaption = "")
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_15", ContactInfo = "@example_server_messaging", contactType = EnTelegramType.Chanel, Url = telegramUrl, UrlCaption = telegramUrlCaption };
        }

        public static WebTelegramMessage GetNp_GpsLog_bot(string telegramUrl = "", string telegramUrlCaption = "")
        {
            return new WebTelegramMessage() { ApiKey = "", ContactInfo = "@example_gps_log", contactType = EnTelegramType.Chanel, Url = telegramUrl, UrlCaption = telegramUrlCaption };
        }

        public static WebTelegramMessage GetNp_ErrorHandler_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_16", ContactInfo = "@example_error_handler", contactType = EnTelegramType.Chanel };
        }
        public static WebTelegramMessage GetNp_ErrorHandler2_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_17", ContactInfo = "@example_error_handler2", contactType = EnTelegramType.Chanel };
        }



        public static WebTelegramMessage GetNp_TimedOutTraces_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_18", ContactInfo = "@ExamplePerfMonitor", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_TimedOutPacket_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_19", ContactInfo = "@examplePerfMonitor", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_SelfLog_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_20", ContactInfo = "@example_selflog", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_UnseenErrors_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_21", ContactInfo = "@example_unseen_errors", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_WordpressAggregate_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_22", ContactInfo = "@example_wordpress_aggregate", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_DaldaRo_Android_sms_Parser_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_21", ContactInfo = "@example_sms_parser", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GetNp_daldaRo_error_selnono_bot()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_9", ContactInfo = "@example_error_channel", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage GalteMexReporter1()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_23", ContactInfo = "@example_sms_reporter", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage NpProductAmountReport()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_18", ContactInfo = "@example_product_amount", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage NpVersionReport()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_21", ContactInfo = "@example_pending_tasks", contactType = EnTelegramType.Chanel };
        }

        public static WebTelegramMessage NpVersionUsageReport()
        {
            return new WebTelegramMessage() { ApiKey = "BOT_TOKEN_PLACEHOLDER_21", ContactInfo = "@example_version_usage", contactType = EnTelegramType.Chanel };
        }

        #endregion

        #region WebTelegramMessage Methoths

        /// <summary>
        /// Maps a message Guid to the cancellation source of its newest send. Sent2web empties the
        /// map when it holds more than 1000 entries.
        /// </summary>
        static ConcurrentDictionary<Guid, CancellationTokenSource> _tokens = new ConcurrentDictionary<Guid, CancellationTokenSource>();

        /// <summary>
        /// Runs the consumer loop for the whole process. Each received message cancels the send
        /// still registered under its Guid, then gets a fresh source linked to tkn1 and a 30-second
        /// timer. Sends run in parallel until more than maxParalelTasks are pending. With the
        /// default of 50, the loop awaits all of them once the 51st is added, then starts a new
        /// batch. Any exception ends the loop, and the value of line is written to the log to show
        /// the last step reached.
        /// </summary>
        private static async Task SendData2ServerAsync(short maxParalelTasks = 50, CancellationToken tkn1 = default)
        {
            var line = 0;
            try
            {
                line = 1;
                line = 2;
                var taskList = new List<Task<string>>();
                while (true)
                {
                    line = 3;
                    line = 4;
                    var newData = await _bufferTelegramMessages.ReceiveAsync();
                    line = 5;
                    // Removing the entry before cancelling means only the newest send for a Guid
                    // stays registered.
                    _tokens.TryRemove(newData.Guid, out var tkns);
                    line = 6;
                    tkns?.Cancel();
                    line = 7;
                    tkns = CancellationTokenSource.CreateLinkedTokenSource(tkn1, new CancellationTokenSource(30000).Token);
                    var token = tkns.Token;
                    line = 8;
                    _tokens.TryAdd(newData.Guid, tkns);
                    line = 9;
                    taskList.Add(newData.Sent2webAsync_(token));
                    line = 10;
                    if (taskList.Count > maxParalelTasks)
                    {
                        line = 11;
                        await Task.WhenAll(taskList);
                        line = 12;
                        taskList.Clear();
                        line = 16;
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex, $"Line:{line}");
            }
        }

        #region Sent2web

        /// <summary>
        /// Caller attributes fill in the calling member, file and line, which CreateMessage puts
        /// into the text. Errors are logged, not thrown, so callers never fail because of an alert.
        /// </summary>
        public void Sent2web(string message = "", Guid? guid = null,
            [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "",
            [CallerLineNumber] int sourceLineNumber = 0)
        {
            try
            {
                // Without an ApiKey nothing is queued and the consumer is not started.
                if (string.IsNullOrEmpty(ApiKey))
                {
                    return;
                }

                // Starts the consumer the first time any instance sends. Later calls reuse the
                // stored task.
                if (_sendData2TelegramServer == null)
                {
                    _sendData2TelegramServer = Task.Run(() => SendData2ServerAsync());
                }

                if (!string.IsNullOrEmpty(message))
                {
                    // Only a non-empty argument replaces Message. An empty call sends the text
                    // already on the instance.
                    Message = CreateMessage(message, sourceFilePath, memberName, sourceLineNumber);
                }

                if (guid != null)
                {
                    Guid = guid.Value;
                }
                Message = Text.UnicodeToCorrectString(Message);
                // More than 100 messages waiting means the consumer is falling behind. The whole
                // buffer is emptied, so all waiting messages are lost along with this one, and the
                // exception is only logged by the catch below.
                if (_bufferTelegramMessages.Count > ChunckSizeKB)
                {
                    var count = _bufferTelegramMessages.Count;
                    _bufferTelegramMessages.TryReceiveAll(out _);
                    throw new Exception($"Count({count}) of telegram messages exceeded!");
                }

                if (_tokens.Count > 1000)
                {
                    _tokens.Clear();
                }
                // The instance itself is queued, not a copy, so changes made to it before the
                // consumer sends it are included.
                _bufferTelegramMessages.Post(this);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
            }
        }

        public string CreateMessage(string message, string sourceFilePath, string memberName, int sourceLineNumber)
        {
            try
            {
                return
                        $"className:#{GetClassName(sourceFilePath)}" + "\r\n" +
                        $"FuncName:#{memberName}" + "\r\n" +
                        $"LineNumber:{sourceLineNumber}" + "\r\n" +
                        $"Message:{message}";

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "error in parse Data check error logger";
            }
        }

        /// <summary>
        /// Returns the file name of a path without its extension, so "C:\src\Foo.cs" gives "Foo".
        /// An empty path gives an empty string. On error it logs and returns the input unchanged.
        /// </summary>
        private string GetClassName(string memberName)
        {
            try
            {
                if (string.IsNullOrEmpty(memberName)) return "";
                var fileInfo = new FileInfo(memberName);
                if (string.IsNullOrEmpty(fileInfo.Extension)) return fileInfo.Name;
                return fileInfo.Name.Replace(fileInfo.Extension, "");
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex, memberName);
                return memberName;
            }

        }

        /// <summary>
        /// The 100 ms wait gives a newer post with the same Guid time to cancel this send before
        /// any work starts. Each outcome is returned as a string instead of being thrown: the
        /// server reply, or a short text for cancellation, an empty message or an error.
        /// </summary>
        private async Task<string> Sent2webAsync_(CancellationToken token, int timeOut = 15000)
        {
            await Task.Delay(ChunckSizeKB);
            if (token.IsCancellationRequested)
            {
                return "token cancelled!";
            }
            try
            {

                if (string.IsNullOrEmpty(Message))
                {
                    return "no data for send!";
                }

                if (Environment.OSVersion.Platform == PlatformID.Win32NT && WindowsPlatform != null)
                {
                    // Writes to the field directly, so the MaxLen cut from the setter is not
                    // applied to these lines.
                    message += "\r\n" + "TelegramSenderHostName: " + WindowsPlatform.GetUsername();
                }

                if (!string.IsNullOrEmpty(UserInfo))
                {
                    message += "\r\n" + "UserInfo:#" + UserInfo;
                }

                var semaphore = await _sendLock.GetSemaphoreAsync($"{Guid}");
                var semaphorHasbeenTaken = false;
                try
                {
                    // Waits up to timeOut (15 s by default) for the semaphore tied to this Guid.
                    // The result only decides whether finally releases it.
                    semaphorHasbeenTaken = await semaphore.WaitAsync(new TimeSpan(0, 0, 0, 0, timeOut), token);
                    var client = new HttpClient();
                    var body = new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        {"message", ToString(false).ToBase64()}
                    });
                    // This runs after the body has been built, so the Guid line only changes what
                    // later reads of this instance see.
                    Message = $"{Message}\r\n{Guid}";
                    if (token.IsCancellationRequested)
                    {
                        return "token cancelled!";
                    }
                    // The token covers cancellation by a newer send with the same Guid, the
                    // consumer's token and the 30-second timer. Any of them ends up in the
                    // OperationCanceledException handler.
                    var response = await client.PostAsync(RelayUrl, body, token);
                    return await response.Content.ReadAsStringAsync();
                }
                finally
                {
                    if (semaphorHasbeenTaken)
                        semaphore.Release();
                }
            }
            catch (HttpRequestException)
            {
                return "error!";
            }
            catch (OperationCanceledException)
            {
                return "Task Cancelled!";
            }
            catch (Exception ex)
            {
                // Errors whose message contains the failed-request text are not logged, but every
                // error message is still returned.
                if (!ex.Message.ToLower().Contains("An error occurred while sending the request".ToLower()))
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return ex.Message;
            }
        }

        #endregion

        #region GetPacketActionEnumName && GetPacketActionName
        /// <summary>
        /// Casting a short to the enum does not check the value, so a number with no matching
        /// member gives its digits back instead of throwing.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var enumName = ((TelegramMessageActions)action).ToString();
                return enumName;
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                return ((TelegramMessageActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        #endregion

        /// <summary>
        /// Fails for a disposed instance, then picks the action from the packet. For SaveResponse
        /// it awaits the OnSaveResponse handlers with the connection's cancellation token.
        /// Cancellation is passed on to the caller, and any other error is only logged.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {

            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using var monitor = new JaegerMonitor();
            try
            {
                switch ((TelegramMessageActions)pack.PacketActions)
                {
                    case TelegramMessageActions.SaveRequest:
                        if (OnSaveRequest == null)
                        {
                            break;
                        }

                        var saveRequestEventArgs = new ConnectionEventArgs<WebTelegramMessage>(pack, ConnectionUniqueId, connection);

                        break;
                    case TelegramMessageActions.SaveResponse:
                        if (OnSaveResponse == null)
                        {
                            break;
                        }

                        var eventArgs = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, eventArgs, connection.cancellationToken);
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        #region Events
        #region OnSaveResponse

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        #endregion

        #region OnSaveRequest

        public event Func<object, ConnectionEventArgs<WebTelegramMessage>, Task> OnSaveRequest;
        #endregion
        #endregion

        #region Dispose
        [System.Xml.Serialization.XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// A second call returns at once. Clearing both events detaches all handlers, and
        /// afterwards DataReceived throws ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }

                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Holds one semaphore per Guid string for Sent2webAsync_. It is shared across all
        /// instances.
        /// </summary>
        private static BaseLocks _sendLock = new BaseLocks(60);

        /// <summary>
        /// Has no capacity limit. Sent2web keeps it in check by emptying it when more than 100
        /// messages are waiting.
        /// </summary>
        private static BufferBlock<WebTelegramMessage> _bufferTelegramMessages = new BufferBlock<WebTelegramMessage>();

        /// <summary>
        /// Stays null until the first Sent2web with an ApiKey. After that it holds the consumer
        /// task, so the consumer is not started again.
        /// </summary>
        private static Task _sendData2TelegramServer = null;

        #endregion
    }
}
