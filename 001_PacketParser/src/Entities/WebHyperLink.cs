/*
 * Describes one hyperlink record, turns collections of such records into HyperLink packets for
 * read, save and reset exchanges, and dispatches incoming HyperLink packets to subscribed async
 * handlers. The static Generate methods build outgoing packets. On receipt, DataReceived casts the
 * packet's action to HyperLinkActions and raises OnSaveRequest, OnSaveResponse or OnReadRequest;
 * for a ReadResponse it raises OnSync or OnReadResponse depending on IsSynced. Each of these steps
 * runs inside a JaegerMonitor using block, and non-cancellation errors are logged through
 * WebErrorLog. Dispose detaches every handler, after which DataReceived finds no subscribers and
 * raises nothing.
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
    /// HyperLink Class
    /// </summary>
    /// <seealso cref="IHyperLink" />
    [Serializable]
    public class WebHyperLink : Serializable<WebHyperLink>, IHyperLink
    {
         #region variables

        private const int ChunckSizeKB = 100;

        #endregion variables
        #region Properties

        public int Id { get; set; }
        public int ParentId { get; set; }

        public bool Enable { get; set; }
        public short Order { get; set; }
        public DateTime Modified { get; set; }
        #endregion Properties

        #region Events

        /// <summary>
        /// Handlers are async Func delegates that DataReceived awaits through Utilities.RaiseEvent.
        /// OnSync and OnReadResponse both take ConnectionEventArgs, and the IsSynced flag of each
        /// ReadResponse packet picks which one is raised.
        /// </summary>
        public event Func<object, HyperLinkReadEventArgs, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebHyperLink>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebHyperLink>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, ConnectionEventArgs<WebHyperLink>, Task> OnSync;

        #endregion Events

        #region Methods


        /// <summary>
        /// Builds one ReadRequest packet. Args[0] holds the numeric action as text, and Args[1]
        /// holds the HyperLinkReadEventArgs text carrying the given modified value. DataReceived on
        /// the receiving side parses Args[1] back with Json.FromJson, so the two positions must
        /// stay in this order. Errors are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    List<string> args = new List<string>() {((int)HyperLinkActions.ReadRequest).ToString(),
                                                            new HyperLinkReadEventArgs() {
                                                                              Modified = modified
                                                                               }.ToString() };

                    return new Packet(PacketType.HyperLink,
                        (short)HyperLinkActions.ReadRequest,
                        null, args.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }

        }

        /// <summary>
        /// Validation runs before the monitor scope and the try, so a null or empty sequence throws
        /// NullReferenceException without being logged. Count() enumerates the sequence once and
        /// GeneratePackets enumerates it again. isSync is handed to GeneratePackets; on the
        /// receiving side, DataReceived routes ReadResponse packets by pack.IsSynced.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebHyperLink> items, bool isSync = false)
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
                        return items.GeneratePackets(PacketType.HyperLink, (short)HyperLinkActions.ReadResponse, null, isSync, null, 0, true);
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

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebHyperLink> links)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    // This check sits inside the try, so null or empty input is logged before the
                    // NullReferenceException is rethrown, unlike in GenerateReadResponse.
                    if (links == null || !links.Any()) throw new NullReferenceException();
                    if (links != null)
                        return links.GeneratePackets(PacketType.HyperLink, (short)HyperLinkActions.SaveRequest, null, false, null, 0, false);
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
        /// Packs SaveResponse items, not links, under the HyperLink packet type with the
        /// SaveResponse action. Null or zero responses throw NullReferenceException, which is
        /// logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (responses == null || (responses != null && responses.Count() == 0))
                    {
                        throw new NullReferenceException();
                    }

                    if (responses != null)
                    {
                        return responses.GeneratePackets(PacketType.HyperLink, (short)HyperLinkActions.SaveResponse, null, false, null, 0, false);
                    }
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
        /// Unlike the other list builders here, a null sequence returns null instead of throwing.
        /// An empty sequence is passed straight to GeneratePackets.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebHyperLink> links)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (links != null)
                    {
                        return links.GeneratePackets(PacketType.HyperLink, (short)HyperLinkActions.Reset, null, false, null, 0, true);
                    }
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
        /// Casting a short to an enum never throws, so an undefined action such as 99 returns the
        /// text "99". The Error(action) fallback appears only if something inside the try throws.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var value = (HyperLinkActions)action;
                return value.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Uses the same cast as GetPacketActionEnumName but takes the label from the GetDisplay
        /// extension. Any exception that call raises is logged and replaced by text such as
        /// "Error(7)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((HyperLinkActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Entry point for a received HyperLink packet. Each case builds its own event args and
        /// awaits its handlers through Utilities.RaiseEvent, passing the connection's cancellation
        /// token. An action outside the four handled cases matches no case and does nothing.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    switch ((HyperLinkActions)pack.PacketActions)
                    {
                        case HyperLinkActions.SaveRequest:
                            if (OnSaveRequest != null)
                            {
                                ConnectionEventArgs<WebHyperLink> Arg = new ConnectionEventArgs<WebHyperLink>(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent<ConnectionEventArgs<WebHyperLink>>(OnSaveRequest, this, Arg, connection.cancellationToken);
                            }
                            break;
                        case HyperLinkActions.SaveResponse:
                            if (OnSaveResponse != null)
                            {
                                SaveResponseEventArgs Arg = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent<SaveResponseEventArgs>(OnSaveResponse, this, Arg, connection.cancellationToken);
                            }
                            break;
                        case HyperLinkActions.ReadRequest:
                            if (OnReadRequest != null)
                            {
                                // ReadRequest args are not wrapped around the packet. They are
                                // deserialized from Args[1], the slot GenerateReadRequest fills,
                                // and then given the connection id and connection before the event
                                // is raised.
                                var Arg = Json.FromJson<HyperLinkReadEventArgs>(pack.Args[1]);
                                Arg.ConnectionUniqueId = connectionUniqueId;
                                Arg.Connection = connection;
                                await Utilities.RaiseEvent<HyperLinkReadEventArgs>(OnReadRequest, this, Arg, connection.cancellationToken);

                            }
                            break;
                        case HyperLinkActions.ReadResponse:
                            {
                                // This guard lets the case exit early when neither read handler is
                                // subscribed. Otherwise a synced packet goes to OnSync and any
                                // other packet goes to OnReadResponse.
                                if (OnReadResponse == null && OnSync == null)
                                    break;

                                ConnectionEventArgs<WebHyperLink> Arg = new ConnectionEventArgs<WebHyperLink>(pack, connectionUniqueId, connection);
                                if (pack.IsSynced)
                                    await Utilities.RaiseEvent<ConnectionEventArgs<WebHyperLink>>(OnSync, this, Arg, connection.cancellationToken);
                                else if (OnReadResponse != null)
                                    await Utilities.RaiseEvent<ConnectionEventArgs<WebHyperLink>>(OnReadResponse, this, Arg, connection.cancellationToken);
                                break;
                            }


                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown so it reaches the awaiting caller instead of being
                    // logged as an error.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other exception, including one thrown by a handler, is logged and
                    // swallowed, so the returned task completes normally.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }


        #endregion Methods

        #region NpDispose
        /// <summary>
        /// IsDisposed is set before the events are cleared, so a second call returns at once.
        /// Nulling each event drops every subscriber reference this instance holds.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;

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
        /// <summary>
        /// Excluded from both XML and Json.NET serialization, so disposal state is never written or
        /// read as part of the link data.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed { get; private set; }

        #endregion


        public Guid ParentGuid { get; set; }
        /// <summary>
        /// Text fields start as empty strings, so a new link has no null text.
        /// </summary>
        public string Title { get; set; } = "";
        public string Target { get; set; } = "";
        public string Url { get; set; } = "";
        public string Style { get; set; } = "";
        public string Category { get; set; } = "";
        public string Icon { get; set; } = "";
        /// <summary>
        /// Each new instance gets a fresh Guid. A deserializer that sets the property replaces it
        /// with the transmitted value.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// DefaultValue(true) matches the initializer, so a serializer that omits default-valued
        /// members still reads back true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}
