/*
 * Lets one record type act both as the data carrier and as the packet handler for
 * PacketType.AghsatAshkhas. The static Generate methods turn records, ids or save responses into
 * packets tagged with an AghsatAshkhasActions value, mostly through Utilities.GeneratePackets. On
 * the receiving side, an instance's DataReceived reads the action back from the packet and awaits
 * the matching event handler with the connection's cancellation token. Dispose clears every
 * handler and marks the instance, so later DataReceived calls throw ObjectDisposedException.
 * Failures are logged through WebErrorLog, and DataReceived always rethrows cancellation.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// The public properties are the payload that the packet generators serialize. The events and
    /// IsDisposed exist only at runtime.
    /// </summary>
    [Serializable]
    public class WebAghsatAshkhas : Serializable<WebAghsatAshkhas>, IAghsatAshkhas
    {
        /// <summary>
        /// The attribute lets serializers that honour DefaultValue treat true as the default. The
        /// initializer makes a newly constructed instance match that default.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        #region ctor
        public WebAghsatAshkhas()
        {
        }
        #endregion
        #region Props
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public int Id2 { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public HesabType HType { get; set; }
        public string Description { get; set; }
        public DateTime DateSarResid { get; set; }
        public DateTime Date { get; set; }
        public Guid UserGuid { get; set; }
        public Guid? ReceptionGuid { get; set; }
        public decimal Price { get; set; }
        public decimal ReceptionSum { get; set; }
        public string ReceptionDescription { get; set; }
        public bool Checked { get; set; }
        public int ReceptionId2 { get; set; }
        public string UserName { get; set; }
        public string FullCode { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }

        public string ReceptionSanadNo { get; set; }
        public string ReceptionDateSh { get; set; }
        public DateTime? ReceptionDateM { get; set; }

        public string DateSh { get; set; }
        public string DateSarResidSh { get; set; }
        public int TypePardakht { get; set; }
        public string Mounth { get; set; }
        public int Count { get; set; }
        public Guid GuidGroup { get; set; }

        public decimal PriceMande { get; set; }
        public decimal PriceSum { get; set; }
        public DateTime ResetTime { get; set; }
        public MetaData.AghsatMMetaData MetaData { get; set; }
        public EnRasGiriType RasGiriType { get; set; }
        public decimal VajhEltezam { get; set; }

        #endregion
        #region Events



        /// <summary>
        /// Handlers get the read arguments parsed from the packet's second argument, with the
        /// connection details added.
        /// </summary>
        public event Func<object, AghsatAshkhasReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebAghsatAshkhas>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebAghsatAshkhas>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        /// <summary>
        /// Raised instead of OnReadResponse when a ReadResponse packet has IsSynced set, as packets
        /// built by GenerateReadResponse with isSync true do.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebAghsatAshkhas>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;
        #endregion

        #region static Methods

        #region Delete
        /// <summary>
        /// A null or empty id list throws NullReferenceException, which is logged and rethrown.
        /// Otherwise the ids go into compressed DeleteRequest packets for the given partition.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> aghsats, int partitionId)
        {
            using var m = new JaegerMonitor();
            try
            {
                // Count() enumerates the sequence here, and GeneratePackets enumerates it again,
                // so a lazy sequence runs twice.
                if (aghsats is null || aghsats.Count() <= 0) throw new NullReferenceException();
                return Utilities.GeneratePackets( aghsats, PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.DeleteRequest,partitionId:partitionId, compressResult: true );
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        /// <summary>
        /// Same contract as the id overload, but whole records are packed instead of their guids.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebAghsatAshkhas> aghsats, int partitionId)
        {
            using var m = new JaegerMonitor();
            try
            {
                if (aghsats is null || aghsats.Count() <= 0) throw new NullReferenceException();
                return Utilities.GeneratePackets( aghsats, PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.DeleteRequest,partitionId:partitionId, compressResult: true );
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        #endregion

        #region Read
        /// <summary>
        /// Builds a single packet by hand rather than through GeneratePackets, so the request is
        /// never split or compressed.
        /// </summary>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
            using var m = new JaegerMonitor();
            try
            {
                List<string> packetStr = new List<string>();
                // The action code goes first, at Args[0], as a string. DataReceived skips it and
                // reads the arguments from Args[1].
                var actionString = ((short)AghsatAshkhasActions.ReadRequest).ToString();
                packetStr.Add(actionString);
                var args = new AghsatAshkhasReadEventArgs { Modified = modified };
                // The receiving side parses this string with FromJson<AghsatAshkhasReadEventArgs>,
                // so it must round-trip through JSON.
                packetStr.Add(args.ToString());
                // Each call gets a fresh reference id, so two requests with the same modified time
                // are still distinct packets.
                return new Packet(PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.ReadRequest, args: packetStr.ToArray(), packetReferenceId: Guid.NewGuid());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }

        }

        /// <summary>
        /// With isSync true, the receiver routes these packets to OnSync instead of OnReadResponse.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebAghsatAshkhas> items, int partitionId, bool isSync = false)
        {
            // This check runs before the monitor and the try block, so a null or empty list throws
            // without being logged.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var m = new JaegerMonitor();
            try
            {
                return Utilities.GeneratePackets( items, PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.ReadResponse, isSync: isSync, partitionId: partitionId, compressResult: true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Unlike the delete and save generators, a failure here is logged and turned into
                // a null result, so callers must handle null.
                return null;
            }
        }
        #endregion

        #region SaveRequest
        /// <summary>
        /// Save requests are not compressed. They carry debuggerInfo as the packets' debug
        /// description.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebAghsatAshkhas> aghsats, int partitionId, string debuggerInfo)
        {
            using var m = new JaegerMonitor();
            try
            {
                if (aghsats is null || !aghsats.Any()) throw new NullReferenceException();
                return Utilities.GeneratePackets(aghsats, PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.SaveRequest, partitionId: partitionId, debugDescription: debuggerInfo);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        #endregion

        #region SaveResponse
        /// <summary>
        /// Responses are packed without a partition id or compression. An empty or null list throws
        /// after being logged.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var m = new JaegerMonitor();
            try
            {
                if (responses == null || responses.Count() <= 0) throw new NullReferenceException();
                return responses is null ? null : Utilities.GeneratePackets( responses, PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.SaveResponse );
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        #endregion

        #region Reset
        /// <summary>
        /// Reset packets are compressed and carry no partition id. Like GenerateReadResponse, this
        /// returns null on failure instead of rethrowing.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebAghsatAshkhas> aghsats)
        {
            using var m = new JaegerMonitor();
            try
            {
                if (aghsats == null || aghsats.Count() <= 0) throw new NullReferenceException();
                return Utilities.GeneratePackets( aghsats, PacketType.AghsatAshkhas, (short)AghsatAshkhasActions.Reset, compressResult: true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Casting a short to an enum does not check that the value is defined, so an undefined
        /// action such as 99 comes back as the text "99" rather than an error.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var res = (AghsatAshkhasActions)action;
                return res.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Returns the display text for the action. If that lookup throws, the error is logged and
        /// "Error(action)" is returned instead.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((AghsatAshkhasActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        /// <summary>
        /// Dispatches on the packet's action code. Each case returns at once when its handler is
        /// missing, so the packet is never decoded when nobody listens.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before the monitor starts, so calls on a disposed instance fail fast without
            // tracing or logging.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var m = new JaegerMonitor();
            try
            {
                switch ((AghsatAshkhasActions)pack.PacketActions)
                {
                    #region Save
                    case AghsatAshkhasActions.SaveRequest:
                        if (OnSaveRequest == null) return;
                        // Each received save request appends this marker to the packet's debug
                        // text before handlers see it.
                        pack.ExteraDataForDebug += "/ Received Packet !!!!";
                        var saveRequestArgs = new ConnectionEventArgs<WebAghsatAshkhas>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, saveRequestArgs, connection.cancellationToken);
                        break;
                    case AghsatAshkhasActions.SaveResponse:
                        if (OnSaveResponse == null) return;
                        var res = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, res, connection.cancellationToken);
                        break;
                    #endregion
                    #region Read
                    case AghsatAshkhasActions.ReadRequest:
                        if (OnReadRequest == null) return;
                        // Relies on the layout built by GenerateReadRequest: the action string
                        // sits at Args[0] and the serialized arguments at Args[1].
                        var args = pack.Args[1].FromJson<AghsatAshkhasReadEventArgs>();
                        args.ConnectionUniqueId = connectionUniqueId;
                        args.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                        break;
                    case AghsatAshkhasActions.ReadResponse:
                        // Returns only when both handlers are missing, so one of the two may still
                        // be null when the IsSynced branch raises it.
                        if (OnReadResponse == null && this.OnSync == null) return;
                        var readResponseArgs = new ConnectionEventArgs<WebAghsatAshkhas>(pack, connectionUniqueId, connection);
                        try
                        {
                            // The packet's IsSynced flag, not the handler set, decides which event
                            // is raised.
                            if (pack.IsSynced)
                                await Utilities.RaiseEvent(OnSync, this, readResponseArgs, connection.cancellationToken);
                            else
                                await Utilities.RaiseEvent(OnReadResponse, this, readResponseArgs, connection.cancellationToken);
                        }
                        catch (OperationCanceledException) { throw; }
                        catch (Exception ex)
                        {
                            // Handler failures are logged and swallowed, so DataReceived still
                            // completes normally. Cancellation passes through the catch above.
                            WebErrorLog.ErrorLogInstance.StartLog(ex);
                        }
                        break;
                    #endregion
                    #region Delete
                    case AghsatAshkhasActions.DeleteRequest:
                        if (OnDeletedRequest == null) return;
                        var deleteRequestArgs = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection);
                        try
                        {
                            // Handlers receive the packet typed as guid content, matching the id
                            // overload of GenerateDeleteRequest.
                            await Utilities.RaiseEvent(OnDeletedRequest, this, deleteRequestArgs, connection.cancellationToken);
                        }
                        catch (OperationCanceledException) { throw; }
                        catch (Exception ex)
                        {
                            // As with read responses, only cancellation escapes. Other handler
                            // errors are logged and the method carries on.
                            WebErrorLog.ErrorLogInstance.StartLog(ex);
                        }
                        break;
                    #endregion
                    #region Reset
                    // Reset packets are accepted but produce no event, so they are silently
                    // consumed.
                    case AghsatAshkhasActions.Reset:
                        break;
                        #endregion
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                // Catches anything the cases throw outside their inner handlers, such as a bad
                // Args[1] parse, and logs it without rethrowing.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        /// <summary>
        /// Stays null unless set by a caller.
        /// </summary>
        public string HostRefrenced { get; set; } = null;

        /// <summary>
        /// Excluded from both XML and JSON output, so a deserialized copy always starts not
        /// disposed.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName) => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName) => throw new NotImplementedException();

        /// <summary>
        /// Idempotent: a second call returns at once. Clearing the handlers releases their
        /// subscribers, and the flag makes later DataReceived calls throw.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                OnReadRequest = null;
                OnReadResponse = null;
                OnSaveRequest = null;
                OnSaveResponse = null;
                OnSync = null;
                OnDeletedRequest = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public Task<ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxParalelTask) => throw new NotImplementedException();
        public Task<ReturnedSaveFuncInfo> Send2ServerAsync(CancellationToken token, EnSystem system, Priority priority) => throw new NotImplementedException();
        #endregion
    }
}
