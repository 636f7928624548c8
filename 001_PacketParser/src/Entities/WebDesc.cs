/*
 * Sends and receives entries with a section, text, source and destination targets, server status
 * and delivery details over the packet protocol. The static Generate methods turn a read
 * timestamp, a batch of entries or a batch of save responses into Packet objects tagged
 * PacketType.Desc and a DescActions code. DataReceived reads that code back from an arriving
 * packet and raises the matching event. A read request stores its GeneralReadEventArgs as text at
 * argument index 1, which is the index DataReceived parses. Dispose marks the instance disposed
 * and drops every subscriber, and from then on DataReceived throws.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
#nullable enable
namespace PacketParser.Entities
{
    [Serializable()]
    public class WebDesc : Serializable<WebDesc>, IDesc, IReceiver
    {
        #region Fields
        private const int ChunckSizeKb = 100;
        #endregion

        #region Event_Handlers
        /// <summary>
        /// Each event returns a Task so Utilities.RaiseEvent can await its handlers; DataReceived
        /// raises one of them for each recognised action, and Dispose sets all five to null.
        /// </summary>
        public event System.Func<object, GeneralReadEventArgs, Task>? OnReadRequest;
        public event System.Func<object, ConnectionEventArgs<WebDesc>, Task>? OnReadResponse;
        public event System.Func<object, ConnectionEventArgs<WebDesc>, Task>? OnSaveRequest;
        public event System.Func<object, SaveResponseEventArgs, Task>? OnSaveResponse;
        public event System.Func<object, ConnectionEventArgs<WebDesc>, Task>? OnSync;
        #endregion

        #region Properties
        public DescSection Section { get; set; }
        public string? Description { get; set; }
        public TicketTargetEnum SourceType { get; set; }
        public string? Source { get; set; }
        public TicketTargetEnum DestinationType { get; set; }
        public string? Destination { get; set; }
        public ServerStatusForClient? ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string? DeliveryMessage { get; set; }
        public string? DeliveryShortMessage { get; set; }
        public string? HostRefrenced { get; set; }
        /// <summary>
        /// Kept out of JSON and XML output; the private setter means only Dispose changes it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDisposed { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Builds one request packet for entries changed since modified, with a new Guid for each
        /// packet. Errors are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            // The using declaration disposes the monitor when the method returns or throws; the
            // other builders rely on the same pattern.
            using var monitor8 = new JaegerMonitor();
            try
            {
                var args = new List<string>();
                // Order matters: index 0 holds the action code and index 1 the serialized read
                // arguments, which DataReceived reads back as pack.Args[1], so reordering this
                // list breaks that read.
                args.Add(((short)DescActions.ReadRequest).ToString());
                args.Add(new GeneralReadEventArgs
                {
                    Modified = modified
                }.ToString());
                return new Packet(PacketType.Desc, (short)DescActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
            }
            catch (System.Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
                throw;
            }
        }
        /// <summary>
        /// isSync is forwarded to GeneratePackets. Unlike the save and reset builders, a failure
        /// inside the try is logged and returned as null rather than thrown.
        /// </summary>
        public static List<Packet>? GenerateReadResponse(IEnumerable<WebDesc> items, int partitionId, bool isSync = false)
        {
            // This check runs before the try, so an empty batch throws here unlogged instead of
            // producing an empty packet list.
            if (items is null || items.Count() <= 0)
                throw new NullReferenceException();
            using var monitor8 = new JaegerMonitor();
            try
            {
                return Utilities.GeneratePackets(items, PacketType.Desc, (short)DescActions.ReadResponse, null, isSync, null, partitionId, true);
            }
            catch (System.Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
                return null;
            }
        }
        /// <summary>
        /// A null batch returns null without logging; partitionId defaults to 0.
        /// </summary>
        public static List<Packet>? GenerateSaveRequest(IEnumerable<WebDesc> titles, int partitionId=0)
        {
            using var monitor8 = new JaegerMonitor();
            try
            {
                return titles is null ? null : Utilities.GeneratePackets(titles,
                    PacketType.Desc,
                    (short)DescActions.SaveRequest,
                    null, false, null, partitionId, false);
            }
            catch (System.Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
                throw;
            }
        }
        public static List<Packet>? GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var monitor8 = new JaegerMonitor();
            try
            {
                return responses is null ? null : Utilities.GeneratePackets(responses,
                    PacketType.Desc,
                    (short)DescActions.SaveResponse,
                    null, false, null, 0, false);
            }
            catch (System.Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
                throw;
            }
        }
        /// <summary>
        /// Uses partition 0 and passes true as the last flag, as GenerateReadResponse does; a null
        /// batch gives null.
        /// </summary>
        public static List<Packet>? GenerateReset(IEnumerable<WebDesc> titles)
        {
            using var monitor8 = new JaegerMonitor();
            try
            {
                return titles is null ? null : Utilities.GeneratePackets(titles,
                    PacketType.Desc,
                    (short)DescActions.Reset,
                    null, false, null, 0, true);
            }
            catch (System.Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
                throw;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Casting a short to an enum does not fail in C#, so a code with no named DescActions
        /// member comes back as its digits rather than reaching the catch.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                DescActions desc = (DescActions)action;
                return desc.ToString();
            }
            catch (Exception ex9)
            {
                WebErrorLog.Instance.StartLog(ex9);
                return $"Error({action})";
            }
        }
        public string GetPacketActionName(short action)
        {
            try
            {
                return (((DescActions)action).GetDisplay());
            }
            catch (Exception ex9)
            {
                WebErrorLog.Instance.StartLog(ex9);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Cancellation is rethrown. Any other failure is logged and swallowed, so the caller sees
        /// normal completion. Codes with no case here are ignored.
        /// </summary>
        public async Task DataReceived(Packet pack, string? connectionUniqueId, ConnectionData? connection)
        {
            // This check sits outside the try, so ObjectDisposedException reaches the caller
            // instead of being logged.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var monitor7 = new JaegerMonitor();
            try
            {
                switch ((DescActions)pack.PacketActions)
                {
                    case DescActions.SaveRequest:
                        var saveRequestData = new ConnectionEventArgs<WebDesc>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, saveRequestData, connection.cancellationToken);
                        return;
                    case DescActions.SaveResponse:
                        var saveResponseData = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, saveResponseData, connection.cancellationToken);
                        return;
                    case DescActions.ReadRequest:
                        // Connection details are attached after parsing because they are not part
                        // of the serialized arguments.
                        var readRequestData = pack.Args[1].FromJson<GeneralReadEventArgs>();//just if you put string in args-list in generate method
                        readRequestData.ConnectionUniqueId = connectionUniqueId;
                        readRequestData.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, readRequestData, connection.cancellationToken);
                        return;
                    case DescActions.ReadResponse:
                        var response = new ConnectionEventArgs<WebDesc>(pack, connectionUniqueId, connection);
                        // One ReadResponse code serves two flows: a packet marked IsSynced goes
                        // only to OnSync, any other only to OnReadResponse.
                        if (pack.IsSynced)
                        {
                            await Utilities.RaiseEvent(OnSync, this, response, connection.cancellationToken);
                            break;
                        }
                        else
                        {
                            await Utilities.RaiseEvent(OnReadResponse, this, response, connection.cancellationToken);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
            }

        }
        #endregion

        #region Dispose
        /// <summary>
        /// Setting IsDisposed first makes a repeat call return at once; nulling the events stops
        /// this instance from holding its subscribers.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;

                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
            }
            catch (Exception ex9)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex9);
            }
        }
        #endregion

        #region IHasGuid
        /// <summary>
        /// Each new instance gets its own Guid and a local-time Modified stamp; both have public
        /// setters, so callers and deserializers can replace them.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        #endregion
        #region IHasModified
        public DateTime Modified { get; set; } = DateTime.Now;
        #endregion
        #region IHasStatus
        /// <summary>
        /// DefaultValue only records true as metadata; the initializer is what sets it.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        #endregion
    }
}
