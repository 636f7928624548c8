/*
 * Carries one visit record and converts visits to and from Packet messages of type Visit. The
 * static Generate methods build outgoing packets for read requests, read or sync responses, save
 * requests, save responses and resets. Each one runs inside a JaegerMonitor scope and logs
 * failures through WebErrorLog. On the receiving side, DataReceived switches on the packet's
 * action code and awaits the matching event. Handlers must therefore be attached before packets
 * arrive, and they stop being called once Dispose clears them. The GetPacketAction helpers turn
 * action codes into text for display or logging.
 */
using Newtonsoft.Json;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using static PacketParser.Utilities;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebVisit : Serializable<WebVisit>, IVisit
    {
        #region Attrs

        const int ChunckSizeKb = 100;

        /// <summary>
        /// Hides the inherited Guid with its own settable property; each new instance starts with a
        /// fresh value.
        /// </summary>
        public new Guid Guid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Initialized to local time at construction, as are the three date properties further
        /// down.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;

        /// <summary>
        /// The attribute matches the initializer, so serializers that honor DefaultValue treat true
        /// as the default.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        #endregion Attrs

        /// <summary>
        /// ‌Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// ‌Visit number
        /// </summary>
        public int VisitNo { get; set; }

        /// <summary>
        /// Whether the visit has been finished
        /// </summary>
        public bool VisitIsCompleted { get; set; }

        /// <summary>
        ///  Status for server for visits (See Enums)
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; }

        /// <summary>
        /// ‌Time to deliver
        /// </summary>
        public DateTime? DeliveryDate { get; set; }

        /// <summary>
        /// ‌Packet Id
        /// </summary>
        public int DeliveryId { get; set; }

        public string DeliveryMessage { get; set; }

        public string DeliveryShortMessage { get; set; }

        public string HostRefrenced { get; set; }

        /// <summary>‌
        /// id of tickets which are tied to visit
        /// maybe more than one ticket at a time
        /// </summary>
        public List<Guid> TicketGuids { get; set; }

        public DateTime ScheduledDate { get; set; } = DateTime.Now;

        public DateTime StartDate { get; set; } = DateTime.Now;

        public DateTime CreationdDate { get; set; } = DateTime.Now;

        /// <summary>
        /// Kept out of XML and JSON output; only Dispose sets it, and DataReceived checks it before
        /// handling any packet.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        #region Events

        /// <summary>
        /// Handlers return Task so DataReceived can await them. ReadRequest handlers get parsed
        /// read arguments and SaveResponse handlers get SaveResponseEventArgs; the other three
        /// events get ConnectionEventArgs of WebVisit.
        /// </summary>
        public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebVisit>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebVisit>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, ConnectionEventArgs<WebVisit>, Task> OnSync;

        #endregion Events

        #region Sending

        #region Read

        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor($"GenerateReadRequest"))
            {
                try
                {
                    // Args holds the action code as text first and the read arguments built from
                    // modified second. DataReceived parses Args[1] back into GeneralReadEventArgs,
                    // so this order must be kept.
                    return new Packet(PacketType.Visit, (short)VisitActions.ReadRequest, args: new List<string> { ((short)VisitActions.ReadRequest).ToString(), new GeneralReadEventArgs { Modified = modified }.ToString() }.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Failures here are logged and rethrown, unlike GenerateReadResponse and
                    // GenerateSaveRequest, which return null.
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReadResponse(IEnumerable<WebVisit> items, int partitionId, bool isSync = false)
        {
            // A null or empty sequence throws NullReferenceException before the monitor starts, so
            // callers must check for items first.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();

            using (new JaegerMonitor($"GenerateReadResponse"))
            {
                try
                {
                    // On the receiving side, DataReceived picks OnSync or OnReadResponse from the
                    // packet's IsSynced flag.
                    return items?.GeneratePackets(PacketType.Visit, (short)VisitActions.ReadResponse, isSync: isSync, partitionId: partitionId, needFlush: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Other failures are logged and become a null result, so callers must handle
                    // null as well as a list.
                    return null;
                }
            }
        }

        #endregion Read

        #region Save

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebVisit> titles, int partitionId = 0)
        {
            using (new JaegerMonitor($"GenerateSaveRequest"))
            {
                try
                {
                    // The debug text lists visits by Guid. Select runs on titles before the
                    // null-conditional call below, so a null titles throws here, ends in the
                    // catch, and the method returns null.
                    var description = Utilities.GenerateDebugDescription(titles.Select(p => string.Format("{0}/{1}", p.Guid, p.Guid)), 5);
                    return titles?.GeneratePackets(PacketType.Visit, (short)VisitActions.SaveRequest, partitionId: partitionId, debugDescription: description);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor($"GenerateSaveResponse"))
            {
                try
                {
                    // Each response is summarized by its Guid, SaveResultStatus and Message in the
                    // debug text.
                    var description = Utilities.GenerateDebugDescription(responses.Select(p => string.Format("Guid:{0}/Success:{1}/{2}", p.Guid, p.SaveResultStatus, p.Message)), 5);
                    return responses?.GeneratePackets(PacketType.Visit, (short)VisitActions.SaveResponse, debugDescription: description);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Failures are logged and rethrown, the same as in GenerateReset and
                    // GenerateReadRequest.
                    throw;
                }
            }
        }

        #endregion Save

        #region Resetting

        public static List<Packet> GenerateReset(IEnumerable<WebVisit> titles)
        {
            using (new JaegerMonitor($"GenerateReset"))
            {
                try
                {
                    // Reset packets request a flush like read responses do. A null titles gives a
                    // null result here rather than an exception.
                    return titles?.GeneratePackets(PacketType.Visit, (short)VisitActions.Reset, needFlush: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        #endregion Resetting

        #endregion Sending

        #region Util

        public string GetSerializedTicketGuids()
        {
            // Non-indented JSON keeps the ticket list on a single line.
            return Json.ToStringJson(TicketGuids, indented: false);
        }

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to the enum succeeds for any value. A code with no named member
                // comes out of ToString as its number, e.g. an undefined 99 gives "99".
                VisitActions _enum = (VisitActions)action;
                return _enum.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return String.Format("Error({0})", action);
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                // If the lookup fails, the result is Error followed by the code in parentheses,
                // e.g. Error(7).
                return ((VisitActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return String.Format("Error({0})", action);
            }
        }

        #endregion Util

        #region Receiving

        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {

            // After Dispose, every further packet throws ObjectDisposedException instead of
            // raising events on cleared handlers.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (new JaegerMonitor())
            {
                try
                {
                    // Action codes outside the four handled cases match no case, and the packet is
                    // ignored.
                    switch ((VisitActions)pack.PacketActions)
                    {
                        case VisitActions.SaveRequest:
                            var saveRequestEventArgs = new ConnectionEventArgs<WebVisit>(pack, connectionUniqueId, connection);
                            await OnSaveRequest.RaiseEvent(this, saveRequestEventArgs, connection.cancellationToken);
                            break;

                        case VisitActions.SaveResponse:
                            var saveResponseEventArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await OnSaveResponse.RaiseEvent(this, saveResponseEventArgs, connection.cancellationToken);
                            break;

                        case VisitActions.ReadRequest:
                            // Read requests carry their arguments as JSON in Args[1], laid out by
                            // GenerateReadRequest. The connection details are filled in after
                            // parsing because the payload holds only Modified.
                            var readRequestEventArgs = pack.Args[1].FromJson<GeneralReadEventArgs>();
                            readRequestEventArgs.ConnectionUniqueId = connectionUniqueId;
                            readRequestEventArgs.Connection = connection;
                            await OnReadRequest.RaiseEvent(this, readRequestEventArgs, connection.cancellationToken);
                            break;

                        case VisitActions.ReadResponse:
                            var readResponseEventArgs = new ConnectionEventArgs<WebVisit>(pack, connectionUniqueId, connection);
                            // Synced packets go to OnSync and the rest go to OnReadResponse; a
                            // listener that needs every read response must subscribe to both.
                            if (pack.IsSynced)
                                await OnSync.RaiseEvent(this, readResponseEventArgs, connection.cancellationToken);
                            else
                                await OnReadResponse.RaiseEvent(this, readResponseEventArgs, connection.cancellationToken);
                            break;
                    }

                }
                catch (OperationCanceledException)
                {
                    // Cancellation from the connection token propagates to the caller. Every other
                    // exception is logged and swallowed, so DataReceived completes normally after
                    // a handler failure.
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

            }
        }

        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // Set before the handlers are cleared, so a second call returns at once and
                // DataReceived rejects packets from this point on.
                IsDisposed = true;

                // Clearing each event drops this object's references to subscribers' handlers.
                if (OnReadRequest != null)
                    OnReadRequest = null;

                if (OnReadResponse != null)
                    OnReadResponse = null;

                if (OnSaveRequest != null)
                    OnSaveRequest = null;

                if (OnSaveResponse != null)
                    OnSaveResponse = null;

                if (OnSync != null)
                    OnSync = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion Receiving
    }
}
