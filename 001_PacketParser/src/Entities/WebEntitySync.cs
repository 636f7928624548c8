/*
 * Builds outgoing EntitySync packets for read, save and reset actions, and dispatches incoming
 * ones to async events. The static Generate methods each open a JaegerMonitor scope, turn a
 * timestamp or a sequence of records into packets, and log any exception. DataReceived casts
 * pack.PacketActions to EntitySyncActions and raises the matching event with the connection's
 * cancellation token; ReadResponse, Sync and Reset share one path that pack.IsSynced splits.
 * Dispose sets IsDisposed and drops every subscriber, after which DataReceived throws
 * ObjectDisposedException.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// The override of Dispose below means the Serializable base declares a virtual or abstract
    /// Dispose, so disposal of a WebEntitySync always runs this class's version.
    /// </summary>
    public class WebEntitySync : Serializable<WebEntitySync>, IReceiver, IHasContext
    {
        #region Events
        #region OnReadRequest
        /// <summary>
        /// DataReceived fills ConnectionUniqueId and Connection on the args after deserializing
        /// them from the packet, so handlers can reply on the same connection.
        /// </summary>
        public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;
        #endregion
        #region OnReadResponse
        /// <summary>
        /// Raised for ReadResponse, Sync and Reset packets whose IsSynced is false; the args wrap
        /// the whole packet rather than a parsed payload.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebEntitySync>, Task> OnReadResponse;
        #endregion

        #region OnSaveRequest
        public event Func<object, ConnectionEventArgs<WebEntitySync>, Task> OnSaveRequest;
        #endregion
        #region OnSaveResponse
        /// <summary>
        /// Handlers get SaveResponseEventArgs built from the packet, connection id and connection,
        /// not a WebEntitySync payload.
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        #endregion

        #region OnSync
        /// <summary>
        /// Shares its three actions with OnReadResponse and fires in place of it only when
        /// pack.IsSynced is true.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebEntitySync>, Task> OnSync;
        #endregion
        #endregion

        #region Props
        public Guid Guid { get; set; }
        public EntityPart Part { get; set; }
        public PacketType Type { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime Modified { get; set; }
        public byte[] SerializedData { get; set; }

        public string ContextGuid { get; set; }

        /// <summary>
        /// Excluded from both XML and System.Text.Json output, so disposal state never travels with
        /// the serialized record; only Dispose sets it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        #endregion

        #region REQUEST
        #region PUB
        /// <summary>
        /// Returns one packet whose args hold two strings: the ReadRequest action's numeric value
        /// as text, then GeneralReadEventArgs with Modified set. DataReceived on the other side
        /// parses Args[1] as GeneralReadEventArgs, so that order must be kept.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
            {
                // The using declaration disposes the monitor when the method leaves, on a normal
                // return and on the rethrow alike.
                using var jMonitor = new JaegerMonitor();

            try
                {
                    return new
                        Packet
                        (
                        PacketType.EntitySync,
                        (short)EntitySyncActions.ReadRequest
                        ,
                        null,
                        new List<string>()
                        {
                    ((short)EntitySyncActions.ReadRequest).ToString(),
                    new GeneralReadEventArgs
                    {
                        Modified = modified
                    }.ToString()
                        }
                        .ToArray()
                        );
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    // A bare throw keeps the original stack trace after the error has been logged.
                    throw;
                }
            }
        #endregion
        #endregion

        #region RES
        #region PUB
        /// <summary>
        /// Hands the records to GeneratePackets with isCalc true and passes isSync and partitionId
        /// through unchanged.
        /// </summary>
        public static List<Packet> GenerateReadResponse
            (
            IEnumerable<WebEntitySync> items,
            int partitionId,
            bool isSync = false
            )
            {
            // A null or empty sequence throws here, before the try block, so that case is never
            // logged. Count() walks the whole sequence once before packet generation walks it
            // again.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var jMonitor = new JaegerMonitor();

            try
                {
                    return items?.GeneratePackets
                    (
                    PacketType.EntitySync,
                    (short)EntitySyncActions.ReadResponse,
                    isSync: isSync,
                    partitionId: partitionId,
                    isCalc: true
                    );
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    // Unlike the other generators, a failure here is logged and turned into a null
                    // result, so callers must check for null instead of catching.
                    return null;
                }
            }
        #endregion
        #endregion

        #region SAV
        #region REQ
        #region PUB
        /// <summary>
        /// Sends isSync false and isCalc false, with debugInfo forwarded as debugDescription. A
        /// null titles sequence yields null through the null-conditional call rather than an
        /// exception.
        /// </summary>
        public static List<Packet> GenerateSaveRequest
            (
            IEnumerable<WebEntitySync> titles,
        int partitionId = 0,
        string debugInfo = ""
            )
            {
                using var jMonitor = new JaegerMonitor();

            try
                {
                    return titles?.GeneratePackets
                    (
                    PacketType.EntitySync,
                    (short)EntitySyncActions.SaveRequest,
                    isSync: false,
                    partitionId: partitionId,
                    isCalc: false,
                    debugDescription: debugInfo
                    );
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        #endregion
        #endregion

        #region RES
        #region PUB
        /// <summary>
        /// Partition is fixed at 0 and isSync is not passed, so whatever default GeneratePackets
        /// declares for it applies.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
            {
                using var jMonitor = new JaegerMonitor();

            try
                {
                    return responses?.GeneratePackets
                    (
                    PacketType.EntitySync,
                    (short)EntitySyncActions.SaveResponse,
                    partitionId: 0,
                    isCalc: false
                    );
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        #endregion
        #endregion
        #endregion

        #region RESET
        #region PUB
        /// <summary>
        /// Only the type, Reset action and isCalc true are given; partition and sync flags are left
        /// to GeneratePackets' defaults. A null sequence returns null.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebEntitySync> titles)
            {
                using var jMonitor = new JaegerMonitor();

            try
                {
                    return titles?.GeneratePackets
                    (
                    PacketType.EntitySync,
                    (short)EntitySyncActions.Reset,
                    isCalc: true
                    );
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        #endregion
        #endregion

        #region GET
        /// <summary>
        /// Enum.ToString on a value with no named member returns its digits, so an unknown action
        /// such as 99 comes back as "99".
        /// </summary>
        public string GetPacketActionEnumName(short action) => ((EntitySyncActions)action).ToString();
        public string GetPacketActionName(short action) => Utilities.GetDisplay((EntitySyncActions)action);
        #endregion

        #region FUNCS
        #region Data
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            #region Disposed?
            // Checked before the monitor opens, so calls on a disposed instance throw straight to
            // the caller without being logged.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            #endregion

            using var jMonitor = new JaegerMonitor();

            try
            {
                // An action outside the listed cases matches nothing and the method completes
                // without raising any event.
                switch ((EntitySyncActions)pack.PacketActions)
                {
                    case EntitySyncActions.SaveRequest:
                        ConnectionEventArgs<WebEntitySync> saveArgs = new ConnectionEventArgs<WebEntitySync>(pack, connectionUniqueId, connection);
                        await OnSaveRequest.RaiseEvent(this, saveArgs, cancellationToken: connection.cancellationToken);
                        break;
                    case EntitySyncActions.SaveResponse:
                        SaveResponseEventArgs saveResArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await OnSaveResponse.RaiseEvent(this, saveResArgs, cancellationToken: connection.cancellationToken);
                        break;
                    case EntitySyncActions.ReadRequest:
                        // Requires at least two args; a shorter array throws, which the general
                        // catch below logs and swallows.
                        GeneralReadEventArgs readArgs = pack.Args[1].FromJson<GeneralReadEventArgs>();
                        readArgs.ConnectionUniqueId = connectionUniqueId;
                        readArgs.Connection = connection;
                        await OnReadRequest.RaiseEvent(this, readArgs, cancellationToken: connection.cancellationToken);
                        break;
                    case EntitySyncActions.ReadResponse:
                    case EntitySyncActions.Sync:
                    case EntitySyncActions.Reset:
                        ConnectionEventArgs<WebEntitySync> readResArgs = new ConnectionEventArgs<WebEntitySync>(pack, connectionUniqueId, connection);
                        if (pack.IsSynced) await OnSync.RaiseEvent(this, readResArgs, cancellationToken: connection.cancellationToken);
                        else await OnReadResponse.RaiseEvent(this, readResArgs, cancellationToken: connection.cancellationToken);
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
        }
        #endregion

        #region Disposable
        public override void Dispose()
            {
                try
                {
                // Makes Dispose idempotent: a second call returns at once and leaves state
                // unchanged.
                if (IsDisposed) return;
                IsDisposed = true;
                // Inside the declaring class a field-like event can be assigned, so setting it to
                // null releases every subscribed handler at once.
                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
                }
                catch (Exception e)
                {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        #endregion
        #endregion
    }
}
