/*
 * Represents a depot record that is serialised and exchanged as packets of type Depot. Static
 * Generate methods turn a modified date, a set of depots or a set of save responses into packets,
 * and DataReceived on an instance turns an incoming packet back into one of five events chosen by
 * its action code. Handlers must subscribe to the events before packets arrive. Dispose drops
 * every subscription and makes later DataReceived calls throw. Failures while building packets are
 * logged and yield null, while null or empty input throws before anything is built.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// Besides the entity fields, the class carries delivery bookkeeping (date, id, messages, host)
    /// and a server status. Guid gets a fresh value for each new instance unless a setter or
    /// deserialiser assigns one.
    /// </summary>
    [Serializable]
    public class WebDepot : Serializable<WebDepot>, IDepot, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IReceiver, INpDisposable, ISyncFromClient2Server<WebDepot>, IDeliverableEntity, IEditableDelivery
    {
        public string Name { get; set; } = "";
        public short Id { get; set; }
        /// <summary>
        /// The attribute matches the true initializer, so a serialiser that honours
        /// DefaultValueAttribute may omit the field when it is true and still read it back as true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        [DefaultValue(true)]
        public bool Manfi { get; set; } = true;
        public string Description { get; set; } = "";
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; }
        /// <summary>
        /// Kept out of XML and JSON so disposal state never travels in a packet; only Dispose sets
        /// it.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public bool IsDisposed { get; private set; } = false;
        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; } = 0;
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        #region Events
        /// <summary>
        /// DataReceived raises one of these per action, and each returned Task is awaited through
        /// Utilities.RaiseEvent with the connection's cancellation token.
        /// </summary>
        public event Func<object, DepotReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebDepot>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebDepot>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebDepot>, Task> OnSync;
        #endregion
        #region GenerateReadRequest

        /// <summary>
        /// Builds one ReadRequest packet with no contents. Args[0] holds the action code as text
        /// and Args[1] holds the DepotReadEventArgs carrying the modified cutoff, which
        /// DataReceived later parses back from Args[1]. Returns null if building fails.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using var jaeger = new JaegerMonitor();
            try
            {
                return new Packet(PacketType.Depot, (short)DepotActions.ReadRequest, null, new List<string>() { ((short)DepotActions.ReadRequest).ToString(), new DepotReadEventArgs() { Modified = modified }.ToString() }.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion
        #region GenerateReadResponse
        /// <summary>
        /// Null or empty items throw NullReferenceException before tracing starts. Otherwise
        /// GeneratePackets splits the items into ReadResponse packets with isSync forwarded, and
        /// any failure is logged and returns null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDepot> items, bool isSync = false)
        {
            if (items == null || !items.Any())
            {
                throw new NullReferenceException();
            }
            using var jaeger = new JaegerMonitor();
            try
            {
                return items?.GeneratePackets(PacketType.Depot, (short)DepotActions.ReadResponse, null, isSync, null, 0, true, "");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion
        #region GenerateSaveRequest
        /// <summary>
        /// partitionId is forwarded unchanged to GeneratePackets, while the other generators pass
        /// 0.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebDepot> depots, int partitionId = 0)
        {
            using var jaeger = new JaegerMonitor();
            if (depots == null || !depots.Any())
            {
                throw new NullReferenceException();
            }
            try
            {
                return depots?.GeneratePackets(PacketType.Depot, (short)DepotActions.SaveRequest, null, false, null, partitionId, false, "");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion
        #region GenerateSaveResponse
        /// <summary>
        /// Packs SaveResponse results rather than depots under the same Depot packet type, so a
        /// receiver's SaveResponse branch raises OnSaveResponse.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var jaeger = new JaegerMonitor();
            if (responses == null || !responses.Any())
            {
                throw new NullReferenceException();
            }
            try
            {
                return responses.GeneratePackets(PacketType.Depot, (short)DepotActions.SaveResponse, null, false, null, 0, false, "");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion
        #region GenerateReset
        /// <summary>
        /// Reset packets are built here, but an instance's DataReceived raises no event for Reset
        /// or ResetHistory.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebDepot> depots)
        {
            using var jaeger = new JaegerMonitor();
            if (depots == null || !depots.Any())
            {
                throw new NullReferenceException();
            }
            try
            {
                return depots.GeneratePackets(PacketType.Depot, (short)DepotActions.Reset, null, false, null, 0, true, "");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion

        #region Isendable

        /// <summary>
        /// Casting a short to the enum does not throw, so an action with no named member prints as
        /// its number; for example, 99 gives "99". "Error(n)" is returned only if the conversion
        /// itself throws.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                return ((DepotActions)action).ToString();                
            }
            catch(Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Returns display text from Utilities.GetDisplay instead of the member name. If that
        /// throws for action 7, the result is "Error(7)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((DepotActions)action);
            }
            catch(Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }                              
        }
        #endregion

        /// <summary>
        /// A disposed instance throws ObjectDisposedException, and a null packet is ignored.
        /// Otherwise the action code picks the event to raise. Cancellation propagates to the
        /// caller, while other exceptions are logged and not rethrown.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using var jaeger = new JaegerMonitor();
            // Tracks progress (1 before the try, then 2 and 3, then 50, 70, 90 or 110 per branch).
            // The value is logged as "Line{n}", so a failure can be tied to the stage reached.
            var line = 1;
            try
            {
                line = 2;
                if (pack == null)
                {
                    return;
                }
                line = 3;
                switch ((DepotActions)pack.PacketActions)
                {
                    case DepotActions.SaveRequest:
                        line = 50;
                        var evtSaveArgs = new ConnectionEventArgs<WebDepot>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, evtSaveArgs, connection.cancellationToken);
                        break;
                    case DepotActions.SaveResponse:
                        line = 70;
                        var evtSaveResponseArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, evtSaveResponseArgs, connection.cancellationToken);
                        break;
                    case DepotActions.ReadRequest:
                        line = 90;
                        // The save and read-response branches hand the whole packet to
                        // ConnectionEventArgs. The read request instead deserialises its arguments
                        // from Args[1], then tags them with the connection so a handler can reply
                        // on it.
                        var depotReadEventArg = pack.Args[1].FromJson<DepotReadEventArgs>();
                        depotReadEventArg.ConnectionUniqueId = connectionUniqueId;
                        depotReadEventArg.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, depotReadEventArg, connection.cancellationToken);

                        break;
                    case DepotActions.ReadResponse:
                        line = 110;
                        var evtReadResponseArgs = new ConnectionEventArgs<WebDepot>(pack, connectionUniqueId, connection);
                        // Handler failures here are logged by this inner catch, so they never
                        // reach the outer catch with the Line110 marker. Cancellation still
                        // propagates.
                        try
                        {
                            // The packet's IsSynced flag decides whether OnSync or OnReadResponse
                            // fires; exactly one of them runs.
                            if(pack.IsSynced)
                                await Utilities.RaiseEvent(OnSync, this, evtReadResponseArgs, connection.cancellationToken);
                            else
                                await Utilities.RaiseEvent(OnReadResponse, this, evtReadResponseArgs, connection.cancellationToken);
                        }
                        catch (OperationCanceledException)
                        {
                            throw;
                        }
                        catch (Exception ex)
                        {
                            WebErrorLog.ErrorLogInstance.StartLog(ex);
                        }
                        break;
                    // Reset, ResetHistory and any unlisted action code fall through without
                    // raising an event.
                    case DepotActions.Reset:
                    case DepotActions.ResetHistory:
                        break;

                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line{line}");
            }
        }

        public override void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// The flag is set first, so a second call returns immediately. Nulling the events releases
        /// all handlers, so the entity no longer holds references to subscribers. The disposing
        /// argument is not consulted.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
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

        #region IEditableDelivery
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            throw new NotImplementedException();
        }

        public Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxparalelTask)
        {
            throw new NotImplementedException();
        }

        public Task<ReturnedSaveFuncInfo> Send2ServerAsync(CancellationToken token, EnSystem system, Priority priority)
        {
            throw new NotImplementedException();
        }

        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
