/*
 * Describes one news item, converts collections of news items into News packets for read, save and
 * reset exchanges, and dispatches incoming News packets to async event handlers. The static
 * Generate methods build outgoing packets. DataReceived maps the packet action to NewsActions and
 * awaits the matching event through Utilities.RaiseEvent. Dispose clears all five events, and once
 * the object is disposed, DataReceived throws ObjectDisposedException instead of dispatching.
 * Three of the generators log failures and return null rather than rethrowing, so callers must
 * check the result for null.
 */
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// News Class
    /// </summary>
    /// <seealso cref="INews" />
    [Serializable]
    public class WebNews : Serializable<WebNews>, INews
    {
        #region variables

        private const int ChunckSizeKB = 100;

        #endregion variables

        #region Properties

        public int Id { get; set; }
        /// <summary>
        /// Computed on every read from DateM via Calendar.MiladiToCalture, with no setter, so it
        /// cannot be assigned directly. While DateM keeps its DateTime.MaxValue default, the
        /// conversion receives that maximum date.
        /// </summary>
        public string DateSh { get { return Calendar.MiladiToCalture(this.DateM); } }
        private string _MetaDescription = "";
        public NewsType Type { get; set; }
        /// <summary>
        /// Every assignment, including one made through the setter during deserialization, stores
        /// the Text.FixString result rather than the raw value. The backing field starts as an
        /// empty string.
        /// </summary>
        public string MetaDescription { get { return _MetaDescription; } set { _MetaDescription = Text.FixString(value); } }
        public DateTime Modified { get; set; }

        #endregion Properties

        #region Events

        /// <summary>
        /// DataReceived awaits these async delegates through Utilities.RaiseEvent. OnSync and
        /// OnReadResponse share the same args type and are chosen per ReadResponse packet by its
        /// IsSynced flag.
        /// </summary>
        public event Func<object, NewsReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebNews>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebNews>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebNews>, Task> OnSync;

        #endregion Events

        #region Methods
        /// <summary>
        /// Builds the ReadRequest packet with the numeric action text at Args[0] and the serialized
        /// NewsReadEventArgs at Args[1], the slot DataReceived reads back. A failure is logged and
        /// null is returned, so the caller gets null rather than an exception.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    List<string> args = new List<string>() { ((int)NewsActions.ReadRequest).ToString(),
                                                            new NewsReadEventArgs() {
                                                                              Modified = modified
                                                                               }.ToString() };

                    return new Packet(PacketType.News,
                        (short)NewsActions.ReadRequest,
                        null, args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// isSync has no default here, so every caller must choose it. Null or empty input throws
        /// NullReferenceException before the try and is not logged. A failure inside
        /// GeneratePackets is logged and yields null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebNews> items, bool isSync)
        {
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using (new JaegerMonitor())
            {
                try
                {
                    if (items != null)
                        return items.GeneratePackets(PacketType.News, (short)NewsActions.ReadResponse, null, isSync, null, 0, true);
                    else
                        return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Null input returns null without throwing. Errors from GeneratePackets are logged and
        /// rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebNews> news)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (news != null)
                        return news.GeneratePackets(PacketType.News, (short)NewsActions.SaveRequest, null, false, null, 0, false);
                    else
                        return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }

            }
        }
        /// <summary>
        /// Packs SaveResponse records under the News type with the SaveResponse action. A null
        /// sequence gives null, and other failures are logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (responses != null)
                        return responses.GeneratePackets(PacketType.News, (short)NewsActions.SaveResponse, null, false, null, 0, false);
                    else
                        return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }

            }
        }
        /// <summary>
        /// No null check comes before this call. Any exception from GeneratePackets is logged and
        /// turned into a null result.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebNews> news)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    return news.GeneratePackets(PacketType.News, (short)NewsActions.Reset, null, false, null, 0, true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }

            }
        }
        /// <summary>
        /// Casting a short to an enum never throws, so an undefined action such as 99 returns the
        /// text "99". The Error(action) text appears only if something in the try throws.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var value = (NewsActions)action;
                return value.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// The label comes from the GetDisplay extension. Any exception it raises is logged and
        /// replaced by text such as "Error(7)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((NewsActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// The disposed check runs first and outside the try, so ObjectDisposedException reaches
        /// the caller unlogged. The cases then raise their events without checking for subscribers,
        /// which leaves the no-handler case to Utilities.RaiseEvent.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);
           
            using (new JaegerMonitor())
            {
                try
                {
                    switch ((NewsActions)pack.PacketActions)
                    {
                        case NewsActions.SaveRequest:
                            {
                                var Arg = new ConnectionEventArgs<WebNews>(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent<ConnectionEventArgs<WebNews>>(OnSaveRequest, this, Arg, connection.cancellationToken);
                            }
                            break;
                        case NewsActions.SaveResponse:
                            {
                                var Arg = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent<SaveResponseEventArgs>(OnSaveResponse, this, Arg, connection.cancellationToken);
                            }
                            break;
                        case NewsActions.ReadRequest:
                          
                                {
                                    // Args[1] is the serialized NewsReadEventArgs that
                                    // GenerateReadRequest placed there. The connection id and
                                    // connection are attached after deserialization because they
                                    // are not part of the packet text.
                                    var Arg = Json.FromJson<NewsReadEventArgs>(pack.Args[1]);
                                    Arg.ConnectionUniqueId = connectionUniqueId;
                                    Arg.Connection = connection;
                                    await Utilities.RaiseEvent<NewsReadEventArgs>(OnReadRequest, this, Arg, connection.cancellationToken);
                                }
                            break;
                        case NewsActions.ReadResponse:
                       
                                {
                                    var Arg = new ConnectionEventArgs<WebNews>(pack, connectionUniqueId, connection);
                                    // A synced packet goes to OnSync and any other packet goes to
                                    // OnReadResponse; both receive the same ConnectionEventArgs.
                                    if (pack.IsSynced)
                                        await Utilities.RaiseEvent<ConnectionEventArgs<WebNews>>(OnSync, this, Arg, connection.cancellationToken);
                                    else
                                        await Utilities.RaiseEvent<ConnectionEventArgs<WebNews>>(OnReadResponse, this, Arg, connection.cancellationToken);
                                }
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown so it reaches the awaiting caller instead of being
                    // logged.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other exception, including one from a handler, is logged and swallowed,
                    // so the returned task completes normally.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        #endregion Methods

        #region NpDispose
        /// <summary>
        /// IsDisposed is set before the events are cleared, so a repeated call returns at once and
        /// DataReceived rejects later packets. Nulling each event drops the subscriber references
        /// this instance holds.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                else
                    IsDisposed = true;

                if (OnReadRequest != null)
                {
                    OnReadRequest = null;
                }
                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }
                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
                if (OnSync != null)
                {
                    OnSync = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion
        /// <summary>
        /// Excluded from XML and Json.NET serialization, so disposal state never travels with the
        /// news data.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed { get; private set; }
        public string Title { get; set; } = "";
        public string QuickText { get; set; } = "";
        public string FullContent { get; set; } = "";
        public string PicUrl { get; set; } = "";
        public string KeyWords { get; set; } = "";
        /// <summary>
        /// Defaults to DateTime.MaxValue, so an item whose date is never set carries the maximum
        /// date into DateSh.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.MaxValue;
        public string Category { get; set; } = "";
        /// <summary>
        /// DefaultValue(true) matches the initializer, so a serializer that omits default-valued
        /// members still restores true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        /// <summary>
        /// Each new instance gets a fresh Guid unless a deserializer sets the transmitted one.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// این فیلد تو محیط کلاینت وجود داره تو پکیج نتواکر استفاده نمیشه
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool Checked { get; set; } = false;
        /// <summary>
        /// A new item starts with ServerStatus set to Delivered.
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; } = ServerStatusForClient.Delivered;
    }
}
