/*
 * Sync holds one client's sync session identity (token, ids, timestamps, hash bytes) and turns
 * sync actions into packets and back. The static Generate methods build PacketType.Sync packets
 * whose Args[0] is the numeric action code and Args[1] is the string form of an event-args object.
 * DataReceived reverses that: it casts PacketActions to SyncActions, reads Args[1] with
 * Json.FromJson, stamps connection and part data on the result and awaits the matching event's
 * handlers. MapAsync and MapListAsync copy session fields between instances, and GetToken keeps
 * only one live cancellation token per instance.
 */
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.Mapping;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using static PacketParser.Utilities;

namespace PacketParser.Entities
{
    /// <summary>
    /// Receives sync packets as an IReceiver and maps Sync to Sync as its own IItemAsyncMapper, so
    /// one instance can act both as data and as the mapper passed to MapperUtilities.
    /// </summary>
    public class Sync : IReceiver, IItemAsyncMapper<Sync, Sync>
    {
        /// <summary>
        /// The attribute and the initializer both say Error; keep them equal so that anything
        /// consulting DefaultValue agrees with the real starting value.
        /// </summary>
        [DefaultValue(Microsoft.Extensions.Logging.LogLevel.Error)]
        public Microsoft.Extensions.Logging.LogLevel MinLogLevel { get; set; } = Microsoft.Extensions.Logging.LogLevel.Error;
        public Guid Token { get; set; }
        public long HashId { get; set; }
        public short DepId { get; set; }
        public int UserId { get; set; }
        public short UserAccId { get; set; }
        public long Lk { get; set; }
        public long Ime { get; set; }
        public Guid DbGuid { get; set; }
        public DateTime InsertTime { get; set; }
        private DateTime? _LastSync;
        /// <summary>
        /// An unset value is filled on the first read with the local time minus 1000 days and then
        /// stays fixed, so it reads as long ago and is stable across reads; for example, a first
        /// read on day D stores D minus 1000 days for every later read.
        /// </summary>
        public DateTime LastSync
        {
            get
            {
                if (!_LastSync.HasValue)
                {
                    _LastSync = DateTime.Now.AddDays(-1000);
                }
                return _LastSync.Value;
            }
            set
            {
                _LastSync = value;
            }
        }

        private SyncInformation _SyncInfo = new SyncInformation();
        public SyncInformation SyncInfo
        {
            // Never returns null: assigning null only makes the next read create and keep a fresh
            // SyncInformation.
            get => _SyncInfo ?? (_SyncInfo = new SyncInformation());
            set => _SyncInfo = value;
        }
        public List<PacketParser.Entities.SyncLog> ListDets { get; set; }

        private ConcurrentDictionary<Guid, DateTime> _guids;
        /// <summary>
        /// Excluded from JSON and XML serialization, so the guid/time pairs live only in memory and
        /// are not carried by MapAsync either.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public ConcurrentDictionary<Guid, DateTime> Guids => _guids ?? (_guids = new ConcurrentDictionary<Guid, DateTime>());

        public byte[] HashData { get; set; }
        public bool IsSignalROnline { get; set; }
        /// <summary>
        /// Process-wide instance for listeners that are not tied to one WebContextHolder
        /// (GetSyncDonePacket, GetSyncResetDonePacket); each context keeps its own Sync.
        /// </summary>
        public static Sync SyncInstance { get; } = new Sync();
        /// <summary>
        /// Handlers return Task so DataReceived can await them through Utilities.RaiseEvent with
        /// the connection's cancellation token.
        /// </summary>
        public event Func<object, SyncDoneEventArgs, Task> OnSyncDone;
        public event Func<object, DeleteResponseEventArgs, Task> OnDeleteResponse;
        public event Func<object, SyncResetEventArgs, Task> OnSyncReset;
        public event Func<object, SyncResetDoneEventArgs, Task> OnSyncResetDone;
        public event Func<object, SyncDoneResponseEventArgs, Task> OnSyncDoneResponse;

        /// <summary>
        /// Builds a ResetDone packet with no body; on any exception it logs and returns default, so
        /// callers must check the result.
        /// </summary>
        public static Packet GenerateSyncResetDone(EntityPart syncPart)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>
                {
                    ((short)SyncActions.ResetDone).ToString(),
                    new SyncResetDoneEventArgs(){SyncPart = syncPart}.ToString()
                };
                    return new Packet(PacketType.Sync, (short)SyncActions.ResetDone, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return default;
                }
            }
        }

        /// <summary>
        /// A null sync throws inside the try, so it is logged and default is returned instead of
        /// the exception reaching the caller. The sync itself is serialized as the packet body, and
        /// DataReceived takes no action on StateChange when such a packet arrives.
        /// </summary>
        public static Packet GenerateConnectionStateChanged(Sync sync, ConnectionState previous, ConnectionState next)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (sync == null)
                    {
                        throw new ArgumentNullException(nameof(sync));
                    }
                    var args = new List<string>()
                {
                    ((short)SyncActions.StateChange).ToString(),
                    new SyncStateChangedEventArgs(){PreviousState = previous, NextState = next}.ToString()
                };
                    return new Packet(PacketType.Sync, (short)SyncActions.StateChange, Json.ToBytesJson(sync), args.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return default;
                }
            }
        }

        /// <summary>
        /// DataReceived overwrites Part, TotalParts and PacketReferenceId on the received args from
        /// the packet itself, so the values set in this payload are replaced on arrival.
        /// </summary>
        public static Packet GenerateSyncDone(EntityPart syncPart, int partitionId)
        {
            using var monitor = new JaegerMonitor();
            var info = new ReturnedSaveFuncInfo();
            try
            {
                var args = new List<string>
                {
                    ((short)SyncActions.Done).ToString(),
                    new SyncDoneEventArgs
                    {
                        Part = 0,TotalParts = 1,
                        PacketReferenceId = Guid.NewGuid(),
                        SyncPart = syncPart,
                        PartitionId = partitionId
                    }.ToString()
                };
                // Trace description built from the inputs, for example part X and partition 3 give
                // "SyncDone:X/partitionId:3".
                string tdesc = $"SyncDone:{syncPart}/partitionId:{partitionId}";
                {
                    // DeliveryRequested is set here, while GenerateSyncDoneResponse sets it to
                    // false.
                    return new Packet(PacketType.Sync, (short)SyncActions.Done, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, tdesc)
                    { DeliveryRequested = true };
                }
            }
            catch (Exception e)
            {
                info.AddReturnedValue(e);
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return default;
            }
        }
        /// <summary>
        /// The payload is written as SyncDoneEventArgs, but the receiving branch reads Args[1] as
        /// DeleteResponseEventArgs, so the JSON property names written here must match that type's
        /// properties. Its PacketReferenceId is Guid.Empty.
        /// </summary>
        public static Packet GenerateDeleteResponse(EntityPart syncPart, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var args = new List<string>
                {
                    ((short)SyncActions.DeleteResponse).ToString(),
                    new SyncDoneEventArgs
                    {
                        Part = 0,TotalParts = 1,
                        PacketReferenceId = Guid.Empty,
                        SyncPart = syncPart,
                        PartitionId = partitionId
                    }.ToString()
                };
                    return new Packet(PacketType.Sync, (short)SyncActions.DeleteResponse, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return default;
                }
            }
        }

        /// <summary>
        /// Unlike the ResetDone, StateChange, Done and DeleteResponse builders, this one logs and
        /// rethrows, so a failure reaches the caller instead of yielding default.
        /// </summary>
        public static Packet GenerateSyncReset(EntityPart part, List<SyncResetItem> items)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var referenceId = Guid.NewGuid();
                    var args = new List<string>
                {
                    ((short)SyncActions.Reset).ToString(),
                    new SyncResetEventArgs
                    {
                        Part = 0,TotalParts = 1,
                        PacketReferenceId = referenceId,
                        EntityPart = part,
                        SyncResetItems = items
                    }.ToString()
                };
                    return new Packet(PacketType.Sync, (short)SyncActions.Reset, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }
        /// <summary>
        /// Also rethrows after logging. The packet Guid is Guid.Empty rather than a new Guid.
        /// </summary>
        public static Packet GenerateSyncDoneResponse(SyncInformation Syncinfo)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var referenceId = Guid.NewGuid();
                    var args = new List<string>
                {
                    ((short)SyncActions.SyncDoneResponse).ToString(),
                    new SyncDoneResponseEventArgs
                    {
                        Part = 0,TotalParts = 1,
                        PacketReferenceId = referenceId,
                        SyncInfo = Syncinfo
                    }.ToString()
                };
                    var tdesc = "SyncDoneResponse";
                    return new Packet(PacketType.Sync, (short)SyncActions.SyncDoneResponse, null, args.ToArray(), 0, 1, Guid.Empty, false, 0, tdesc)
                    { DeliveryRequested = false }; ;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Casting a short to an enum does not check the value, so an undefined code such as 999
        /// comes back from ToString as "999" rather than a name.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var re = (SyncActions)action;
                return re.ToString();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return $"Error({action})";
            }
        }
        public string GetPacketActionName(short action)
        {
            try
            {
                // Returns the display text of the action, or "Error(n)" after logging if the
                // lookup throws.
                return ((SyncActions)action).GetDisplay();
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// The line value is a breadcrumb: each branch sets it before risky steps, so a logged
        /// exception shows which branch (100s Done, 200s Reset, 300s ResetDone, 400s
        /// SyncDoneResponse, 500s DeleteResponse) failed.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            int line = 1;
            using var monitor = new JaegerMonitor();
            try
            {
                var action = (SyncActions)pack.PacketActions;
                switch (action)
                {
                    case SyncActions.Done:
                        line = 100;
                        // Returning before deserializing skips the JSON work when nobody listens.
                        if (OnSyncDone == null) return;
                        line = 101;
                        // Only this branch falls back to an empty args object when deserialization
                        // gives null; in the other branches a null result throws and is logged
                        // under that branch's marker.
                        var job = Json.FromJson<SyncDoneEventArgs>(pack.Args[1]) ?? new SyncDoneEventArgs();
                        line = 102;
                        job.ConnectionUniqueId = ConnectionUniqueId;
                        line = 103;
                        job.Connection = Connection;
                        job.Part = pack.Part;
                        job.TotalParts = pack.TotalParts;
                        job.PacketReferenceId = pack.PacketReferenceId;
                        await Utilities.RaiseEvent(OnSyncDone, this, job, Connection.cancellationToken);
                        break;
                    case SyncActions.Reset:
                        line = 200;
                        if (OnSyncReset == null) return;
                        // Args[1] must hold the JSON form of SyncResetEventArgs; the packet's part
                        // fields then replace whatever the payload carried.
                        var reset = Json.FromJson<SyncResetEventArgs>(pack.Args[1]);
                        reset.ConnectionUniqueId = ConnectionUniqueId;
                        reset.Connection = Connection;
                        reset.Part = pack.Part;
                        reset.TotalParts = pack.TotalParts;
                        reset.PacketReferenceId = pack.PacketReferenceId;
                        await Utilities.RaiseEvent(OnSyncReset, this, reset, Connection.cancellationToken);
                        break;
                    case SyncActions.ResetDone:
                        line = 300;
                        if (OnSyncResetDone == null) return;
                        var resetDone = Json.FromJson<SyncResetDoneEventArgs>(pack.Args[1]);
                        resetDone.ConnectionUniqueId = ConnectionUniqueId;
                        resetDone.Connection = Connection;
                        resetDone.TotalParts = pack.TotalParts;
                        resetDone.PacketReferenceId = pack.PacketReferenceId;
                        resetDone.Part = pack.Part;
                        await Utilities.RaiseEvent(OnSyncResetDone, this, resetDone, Connection.cancellationToken);
                        break;
                    // This branch has no subscriber check, so it always deserializes and calls
                    // RaiseEvent.
                    case SyncActions.SyncDoneResponse:
                        line = 400;
                        var res = Json.FromJson<SyncDoneResponseEventArgs>(pack.Args[1]);
                        res.ConnectionUniqueId = ConnectionUniqueId;
                        res.Connection = Connection;
                        res.Part = pack.Part;
                        res.TotalParts = pack.TotalParts;
                        res.PacketReferenceId = pack.PacketReferenceId;
                        await Utilities.RaiseEvent(OnSyncDoneResponse, this, res, Connection.cancellationToken);
                        break;
                    case SyncActions.DeleteResponse:
                        line = 500;
                        if (OnDeleteResponse == null) return;
                        // Only the connection is stamped here; Part, TotalParts and
                        // PacketReferenceId stay as they were deserialized.
                        var deleteResponse = Json.FromJson<DeleteResponseEventArgs>(pack.Args[1]);
                        deleteResponse.ConnectionUniqueId = ConnectionUniqueId;
                        deleteResponse.Connection = Connection;
                        await Utilities.RaiseEvent(OnDeleteResponse, this, deleteResponse, Connection.cancellationToken);
                        break;
                    // StateChange and ClientSynced are accepted without action, and codes outside
                    // the listed cases fall through the switch and do nothing.
                    case SyncActions.StateChange:
                        break;
                    case SyncActions.ClientSynced:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");
            }
        }

        internal void Dispose()
        {
        }

        /// <summary>
        /// A null source yields null no matter what destination was passed. A non-null source with
        /// a null destination throws on the first assignment, which is logged and null is returned.
        /// </summary>
        public async Task<Sync> MapAsync(string contextGuid, Sync source, Sync destination, string tranName = "", CancellationToken token = default)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination.Token = source.Token;
                destination.HashId = source.HashId;
                destination.DepId = source.DepId;
                destination.UserId = source.UserId;
                destination.UserAccId = source.UserAccId;
                destination.Lk = source.Lk;
                destination.Ime = source.Ime;
                destination.DbGuid = source.DbGuid;
                destination.InsertTime = source.InsertTime;
                // Reading source.LastSync fixes the 1000-day default on the source as well if it
                // was unset.
                destination.LastSync = source.LastSync;
                // ToArray gives the destination its own copy, so later changes to either array do
                // not affect the other.
                destination.HashData = source.HashData?.ToArray();
                destination.IsSignalROnline = source.IsSignalROnline;
                if (source.SyncInfo != null)
                {
                    // The nested mapping is done by this instance's SyncInfo acting as the mapper,
                    // writing into the destination's SyncInfo.
                    destination.SyncInfo ??= new SyncInformation();
                    // Guids, ListDets, MinLogLevel and event subscriptions are not copied by this
                    // method.
                    await SyncInfo.MapAsync(contextGuid, source.SyncInfo, destination.SyncInfo, tranName);
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            return destination;
        }

        public Task<List<Sync>> MapListAsync(string contextGuid, IEnumerable<Sync> source, List<Sync> destination = null, string tranName = "", CancellationToken token = default)
        {
            // Passes this instance as the per-item mapper, so each element goes through MapAsync
            // above.
            return MapperUtilities.MapListAsync(source, contextGuid, this, destination, tranName);
        }

        /// <summary>
        /// Source of the most recent token issued by GetToken, replaced on each call.
        /// </summary>
        private CancellationTokenSource _token;

        /// <summary>
        /// Each call cancels the token handed out before and issues a new one, so only the latest
        /// caller's token stays live; for example, call A gets t1, then call B cancels t1 and
        /// returns t2.
        /// </summary>
        public CancellationToken GetToken()
        {
            try
            {
                _token?.Cancel();
                _token = new CancellationTokenSource();
                return _token.Token;
            }
            catch (Exception e)
            {
                WebErrorLog.Instance.StartLog(e);
                return default;
            }
        }
    }
    /// <summary>
    /// Pairs hash bytes with an id. HashId is int here but long on Sync, so filling it from a Sync
    /// needs a narrowing conversion.
    /// </summary>
    public class SyncHash
    {
        public byte[] HashData { get; set; }
        public int HashId { get; set; }
    }
}
