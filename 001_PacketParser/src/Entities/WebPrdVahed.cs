/*
 * Describes one product unit record (id, name, modification time, decimal-sales flag and
 * delivery/tax metadata) and handles its packets. Static generators build read, save and reset
 * packets for collections of these records through Utilities.GeneratePackets. An instance acts as
 * a receiver: DataReceived switches on the packet's action and raises the matching async event for
 * subscribers. Dispose marks the instance dead and drops every subscriber, after which
 * DataReceived refuses further packets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser.EventArgs;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPrdVahed : Serializable<WebPrdVahed>, IPrdVahed
    {
        private const int ChunckSizeKB = 100;
        #region Props

        #region Self Prop

        public short Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public DateTime Modified { get; set; }

        public bool DecimalSales { get; set; }

        /// <summary>
        /// Runtime state only, so both XML and JSON serialization skip it; only Dispose sets it,
        /// because the setter is private.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        #endregion
        #region Interface Props

        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public string DeliveryMessage { get; set; }

        public string DeliveryShortMessage { get; set; }

        public string HostRefrenced { get; set; }

        public Guid? TaxUnitGuid { get; set; }

        #endregion

        /// <summary>
        /// Async handlers raised by DataReceived, one per incoming action; a read response goes to
        /// OnSync instead of OnReadResponse when the packet is marked synced.
        /// </summary>
        public event Func<object, PrdVahedReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebPrdVahed>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebPrdVahed>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object,ConnectionEventArgs<WebPrdVahed>,Task> OnSync;


        #endregion

        #region Generate Packets

        /// <summary>
        /// This Packet Is for Send to Client By Server Or Server By A Client
        /// </summary>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
            using (var jaegerMonitor = new JaegerMonitor("GenerateReadRequest"))
            {
                try
                {
                    // The request carries no contents; everything travels in the args array, in a
                    // fixed order of two strings.
                    var paramsList = new List<string>();

                    // The first argument is a fixed short value written as text; the second is the
                    // serialized read arguments holding the modified timestamp.
                    paramsList.Add(((short)5).ToString());

                    paramsList.Add(new PrdVahedReadEventArgs() { Modified = modified }.ToString());

                    // Each request gets a fresh reference Guid and is sent unsynced on partition
                    // 0.
                    return new Packet(
                        packetType: PacketType.ProductVahed,
                        packetActions: (short)PrdVahedActions.ReadRequest,
                        packetContents: null,
                        args: paramsList.ToArray(),
                        packetReferenceId: Guid.NewGuid(),
                        isSynced: false,
                        partitionId: 0);
                }
                catch (Exception exc)
                {
                    // Failures are logged and then rethrown, so the caller still sees the
                    // exception.
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// This Packet Is for Send To Client By Server Or Server By A Client    
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebPrdVahed> items, bool isSync = false)
        {
            // A null or empty sequence throws here, before the monitor and the try block, so this
            // exception reaches the caller unlogged. Count() enumerates the sequence to test it.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();

            using (var jaegerMonitor = new JaegerMonitor("GenerateReadResponse"))
            {
                try
                {
                    if (items == null || items?.Count() == 0)
                        throw new NullReferenceException();

                    // Records go out as ReadResponse packets on partition 0 with status true and
                    // an empty partition key; isSync marks them so the receiver routes them to
                    // OnSync.
                    return items == null
                        ? null
                        : Utilities.GeneratePackets(items,
                            type: PacketType.ProductVahed,
                            action: (short)PrdVahedActions.ReadResponse,
                            subPacketActions: null,
                            isSync: isSync,
                            TranNo: null,
                            partitionId: 0,
                            status: true,
                            partitionKey: ""
                            );
                }
                catch (Exception exc)
                {
                    // Any failure while building packets is logged and turned into a null result
                    // instead of an exception.
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return null;
                }
            }
        }

        /// <summary>
        /// This Packet Is for Send To Client By Server
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebPrdVahed> vaheds, int partitionId=0)
        {
            using (var jaegerMonitor = new JaegerMonitor("GenerateSaveRequest"))
            {
                try
                {
                    // An empty or null input throws inside the try, so it is logged by the catch
                    // below and then rethrown.
                    if (vaheds == null || !vaheds.Any())
                        throw new NullReferenceException();

                    // partitionId and false are passed by position after the named TranNo; the
                    // false sits where the other generators name status, so save requests go out
                    // with status false.
                    return vaheds == null
                        ? null
                        : Utilities.GeneratePackets(
                            vaheds,
                            type: PacketType.ProductVahed,
                            action: (short)PrdVahedActions.SaveRequest,
                            subPacketActions: null,
                            isSync: false,
                            TranNo: null,
                            partitionId,
                            false
                            );
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    throw;
                }
            }
        }


        /// <summary>
        /// This Packet Is for Send To Server By Client
        /// </summary>
         public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (var jaegerMonitor = new JaegerMonitor("GenerateSaveResponse"))
            {
                try
                {

                    // Empty or null input is logged and rethrown by the catch below.
                    if (responses == null || responses?.Count() == 0)
                        throw new NullReferenceException();

                    // Only type, action and sub-actions are given here, so every other packet
                    // setting comes from GeneratePackets' defaults.
                    return responses == null
                        ? null
                        : Utilities.GeneratePackets(
                            responses,
                            type: PacketType.ProductVahed,
                            action: (short)PrdVahedActions.SaveResponse,
                            subPacketActions: null
                            );
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// This Packet Is for Send To Client By Server Or Server By A Client    
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebPrdVahed> vaheds)
        {
            using (var jaegerMonitor = new JaegerMonitor("GenerateReset"))
            {
                try
                {

                    // Unlike the save generators, an empty or null input here ends up logged with
                    // a null result, because the catch below swallows the exception.
                    if (vaheds == null || vaheds?.Count() == 0)
                        throw new NullReferenceException();

                    return Utilities.GeneratePackets(
                    vaheds,
                    type: PacketType.ProductVahed,
                    action: (short)PrdVahedActions.Reset,
                    subPacketActions: null, isSync: false,
                    TranNo: null, partitionId: 0, status: true
                    );
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return null;
                }
            }
        }
        #endregion

        #region Receivers

        /// <summary>
        /// Gives a display label for an action code for logs or UI; if the lookup throws, the text
        /// becomes "Error(n)", e.g. "Error(7)" for action 7.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((PrdVahedActions)action).GetDisplay();
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
                return $"Error({action})";
            }
        }

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Enum ToString yields the member name for a defined code and the bare number for
                // an undefined one, e.g. "42".
                return ((PrdVahedActions)action).ToString();
            }
            catch (Exception exc)
            {
                WebErrorLog.Instance.StartLog(exc);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Entry point for incoming packets of this type. Cancellation exceptions propagate to the
        /// caller; any other failure is logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Once disposed, every packet is rejected, since the events have already been cleared.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (var monitor = new JaegerMonitor("DataReceived"))
            {
                try
                {
                    switch ((PrdVahedActions)pack.PacketActions)
                    {

                        case PrdVahedActions.ReadRequest:
                            {
                                // With no subscriber the packet is dropped quietly; return leaves
                                // the method and skips the rest of the switch.
                                if (OnReadRequest is null)
                                    return;

                                // The read-request arguments carry only the connection identity
                                // and data, not the packet itself.
                                var args = new PrdVahedReadEventArgs()
                                {
                                    ConnectionUniqueId = connectionUniqueId,
                                    Connection = connection
                                };

                                // The connection's cancellation token is passed on, so a cancelled
                                // connection can abort the handlers.
                                await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                                break;
                            }
                        case PrdVahedActions.ReadResponse:
                            {
                                // The guard passes when either handler exists, since which one
                                // runs depends on the packet's IsSynced flag.
                                if (OnReadResponse is null && OnSync is null)
                                    return;

                                var args = new ConnectionEventArgs<WebPrdVahed>(pack, connectionUniqueId, connection);
                                try
                                {
                                    // Synced packets go only to OnSync and non-synced packets only
                                    // to OnReadResponse; break skips the other raise.
                                    if (pack.IsSynced)
                                    {
                                        await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                                        break;
                                    }
                                    await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                                }
                                catch (Exception exc) when (!(exc is OperationCanceledException))
                                {
                                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                                    break;
                                }
                                break;
                            }
                        case PrdVahedActions.SaveRequest:
                            {
                                if (OnSaveRequest is null)
                                    return;
                                // Save requests hand the whole packet, plus connection details, to
                                // subscribers inside ConnectionEventArgs.
                                var args = new ConnectionEventArgs<WebPrdVahed>(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken);
                                break;
                            }
                        case PrdVahedActions.SaveResponse:
                            {
                                if (OnSaveResponse is null)
                                    return;
                                // Save responses use their own argument type built from the packet
                                // and connection.
                                var args = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, args, connection.cancellationToken);
                                break;
                            }
                        // Unknown action codes are ignored without logging.
                        default:
                            break;
                    }//switch ((PrdVahedActions)pack.PacketActions)

                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                }
            }//using JaegerMonitor
        }

        #endregion
        
        /// <summary>
        /// Repeat calls return at once because the flag is set first. Clearing the events releases
        /// the subscribers' handler references.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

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
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// XmlSerializer leaves the value out of its output when it equals this default, so a
        /// missing Status element reads back as true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        /// <summary>
        /// Each new instance gets a fresh Guid unless a caller or deserializer assigns one through
        /// the setter.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
    }
}
