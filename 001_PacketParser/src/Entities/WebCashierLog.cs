/*
 * Carries one cashier log entry (the document and action it records, the cashier, serial values
 * and delivery status) and moves batches of these entries over the packet protocol under
 * PacketType.UserLog. Static Generate methods turn entries or save results into packets tagged
 * with a UserLogActions code. On an instance, DataReceived reads that code from an incoming packet
 * and raises the matching async event for subscribers. Packet-building failures are logged through
 * WebErrorLog, then either rethrown or answered with null depending on the method, and Dispose
 * detaches every subscriber and makes later DataReceived calls throw.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class WebCashierLog : Serializable<WebCashierLog>, ICashierLog, IDisposable
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid SanadGuid { get; set; }

        public Document SanadType { get; set; }

        public string Title { get; set; }
        [Obsolete] public string Description { get; set; }

        public DateTime DateM { get; set; }
        public Guid CashierGuid { get; set; }
        public string Ser_OLD { get; set; }
        public string Ser_New { get; set; }


        public ENAction Action { get; set; }

        public WebEntityLog LogType { get; set; }

        public EnSystem System { get; set; }

        /// <summary>
        /// The initializer makes new entries active; the attribute only records that default as
        /// metadata for tools and serializers that read it.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }

        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        [Obsolete]
        public Document Part { get; set; }


        /// <summary>
        /// This local lifetime flag is kept out of JSON and XML so it never travels inside packet
        /// payloads.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Handlers return Task so DataReceived can await them through RaiseEvent with the
        /// connection's cancellation token. Read requests get parsed GeneralReadEventArgs, save
        /// responses get SaveResponseEventArgs, and the rest get the raw packet wrapped in
        /// ConnectionEventArgs.
        /// </summary>
        public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebCashierLog>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebCashierLog>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebCashierLog>, Task> OnSync;

        /// <summary>
        /// Builds one read-request packet whose args hold the action code at index 0 and the read
        /// arguments' string at index 1, the index DataReceived parses back. Each call gets a new
        /// Guid, and errors are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    List<string> strs;
                    strs = new List<string>
                        {
                            ((short)UserLogActions.ReadRequest).ToString(),
                            new PacketParser.EventArgs.GeneralReadEventArgs { Modified = modified }.ToString()
                        };
                    return new Packet(PacketType.UserLog, (short)UserLogActions.ReadRequest, null, strs.ToArray(), 0, 1, Guid.NewGuid());
                }
                catch (Exception Ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(Ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// A null or empty collection throws NullReferenceException before any packet is built,
        /// while other failures are logged and yield null. isSync and partitionId pass through to
        /// GeneratePackets, and the result is requested compressed.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebCashierLog> items, int partitionId, bool isSync = false)
        {
            if (items == null || !items.Any())
            {
                throw new NullReferenceException();
            }

            using (new JaegerMonitor())
            {
                try
                {
                    return items?.GeneratePackets(PacketType.UserLog, (short)UserLogActions.ReadResponse, isSync: isSync, partitionId: partitionId, compressResult: true);
                }
                catch (Exception Ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(Ex);
                    return null;
                }
            }
        }


        /// <summary>
        /// Failures while building the debug text or the packets are logged and yield null, so
        /// callers must check the result.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebCashierLog> titles, int partitionId = 0)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    string debugMessage = titles.Select(p => $"{p.Guid}/{p.Guid}").GenerateDebugDescription(5);
                    return titles?.GeneratePackets(PacketType.UserLog, (short)UserLogActions.SaveRequest, partitionId: partitionId, debugDescription: debugMessage);
                }
                catch (Exception Ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(Ex);
                    return null;
                }
            }
        }
      
        /// <summary>
        /// Encodes save results as SaveResponse packets with a debug line listing each result's
        /// Guid, status and message. Unlike the save request, errors here are rethrown after
        /// logging.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    string debugMessage = responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}").GenerateDebugDescription(5);
                    return responses?.GeneratePackets(PacketType.UserLog, (short)UserLogActions.SaveResponse, debugDescription: debugMessage);
                }
                catch (Exception Ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(Ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Packs entries under the Reset action with compression, and a null collection gives null.
        /// DataReceived has no Reset case, so such packets are ignored when they reach this class.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebCashierLog> titles)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    return titles?.GeneratePackets(PacketType.UserLog, (short)UserLogActions.Reset, compressResult: true);
                }
                catch (Exception Ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(Ex);
                     throw;
                }
            }
        }


        /// <summary>
        /// Returns the UserLogActions member name for the code, or "Error(n)" such as "Error(7)" if
        /// the conversion throws.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                UserLogActions a = (UserLogActions)action;
                return a.ToString();
            }
            catch (Exception Ex)
            {
                WebErrorLog.Instance.StartLog(Ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Works like GetPacketActionEnumName but returns the display text from GetDisplay.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((UserLogActions)action).GetDisplay();
            }
            catch (Exception Ex)
            {
                WebErrorLog.Instance.StartLog(Ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// A disposed instance throws before any work. The packet's action code picks the event:
        /// SaveRequest and SaveResponse go straight to their events, and ReadRequest first
        /// deserializes the JSON in Args[1] and attaches the connection to it. ReadResponse goes to
        /// OnSync when the packet is flagged IsSynced, otherwise to OnReadResponse. Any other
        /// action is ignored.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (JaegerMonitor monitor = new JaegerMonitor())
            {
                try
                {
                    switch ((UserLogActions)pack.PacketActions)
                    {
                        case UserLogActions.SaveRequest:
                            {
                                var arg = new ConnectionEventArgs<WebCashierLog>(pack, connectionUniqueId, connection);
                                await OnSaveRequest.RaiseEvent(this, arg, cancellationToken: connection.cancellationToken);
                                break;
                            }

                        case UserLogActions.ReadRequest:
                            {
                                var arg = Json.FromJson<PacketParser.EventArgs.GeneralReadEventArgs>(pack.Args[1]);
                                arg.ConnectionUniqueId = connectionUniqueId;
                                arg.Connection = connection;
                                await OnReadRequest.RaiseEvent(this, arg, cancellationToken: connection.cancellationToken);
                                break;
                            }

                        case UserLogActions.ReadResponse:
                            {
                                var arg = new ConnectionEventArgs<WebCashierLog>(pack, connectionUniqueId, connection);
                                if (pack.IsSynced)
                                {
                                    await OnSync.RaiseEvent(this, arg, cancellationToken: connection.cancellationToken);
                                }
                                else
                                {
                                    await OnReadResponse.RaiseEvent(this, arg, cancellationToken: connection.cancellationToken);
                                }

                                break;
                            }

                        case UserLogActions.SaveResponse:
                            {
                                var arg = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await OnSaveResponse.RaiseEvent(this, arg, cancellationToken: connection.cancellationToken);
                                break;
                            }
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception Ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(Ex);
                }
            }
        }

        /// <summary>
        /// Repeated calls are harmless because the flag is set first and a second call returns at
        /// once. All five events are cleared so subscribers are no longer referenced or invoked.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                IsDisposed = true;
                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
        }
    }
}
