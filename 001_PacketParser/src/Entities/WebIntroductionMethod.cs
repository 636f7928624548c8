/*
 * Builds outgoing IntroductionMethod packets for read, save and reset actions, and routes incoming
 * ones to async events. Each static generator opens a JaegerMonitor scope, converts a timestamp or
 * record sequence into packets and logs failures. DataReceived casts the packet's action to
 * IntroductionMethodActions and raises the matching event with the connection's cancellation
 * token, sending ReadResponse, Sync and Reset through one branch chosen by pack.IsSynced. After
 * Dispose, subscribers are gone and DataReceived throws ObjectDisposedException.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Global;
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
    /// Overrides the Serializable base's Dispose and supplies IReceiver's packet dispatch through
    /// DataReceived and the two action-name getters.
    /// </summary>
    public class WebIntroductionMethod : Serializable<WebIntroductionMethod>, IIntroductionMethod, IReceiver
    {
        #region Events
        #region OnReadRequest
        /// <summary>
        /// The args come from JSON in the packet's second argument, with the connection id and
        /// connection attached by DataReceived before raising.
        /// </summary>
        public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;
        #endregion

        #region OnReadResponse
        /// <summary>
        /// Fires for ReadResponse, Sync and Reset packets when pack.IsSynced is false, with args
        /// wrapping the raw packet.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebIntroductionMethod>, Task> OnReadResponse;
        #endregion

        #region OnSaveRequest
        public event Func<object, ConnectionEventArgs<WebIntroductionMethod>, Task> OnSaveRequest;
        #endregion

        #region OnSaveResponse
        /// <summary>
        /// Receives SaveResponseEventArgs constructed from the packet and connection rather than a
        /// typed WebIntroductionMethod list.
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        #endregion

        #region OnSync
        /// <summary>
        /// Takes the same three actions as OnReadResponse, chosen instead of it when pack.IsSynced
        /// is true.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebIntroductionMethod>, Task> OnSync;
        #endregion
        #endregion

        #region Props
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Hidden from XML and System.Text.Json serialization, so a copy rebuilt from serialized
        /// data never starts out disposed.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        #endregion

        #region REQUEST
        #region PUB
        /// <summary>
        /// Produces a single packet with two string args: the ReadRequest action number as text at
        /// index 0, the GeneralReadEventArgs text with Modified at index 1. The receiver reads
        /// index 1 as JSON, so swapping them breaks read requests.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            // Disposed automatically on method exit, whether the packet is returned or the
            // exception is rethrown.
            using var jMonitor = new JaegerMonitor();

            try
            {
                return new
                Packet
                (
                PacketType.IntroductionMethod,
                (short)IntroductionMethodActions.ReadRequest
                ,
                null,
                new List<string>()
                    {
                    ((short)IntroductionMethodActions.ReadRequest).ToString(),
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
                // Rethrows with the original stack trace intact, after logging.
                throw;
            }
        }
        #endregion
        #endregion

        #region RES
        #region PUB
        /// <summary>
        /// Forwards records to GeneratePackets with isCalc true, passing the caller's isSync flag
        /// and partition id unchanged.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebIntroductionMethod> items, int partitionId, bool isSync = false)
        {
            // Null or empty input throws NullReferenceException outside the try, so it escapes
            // unlogged; Count() enumerates the sequence an extra time first.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var jMonitor = new JaegerMonitor();

            try
            {
                return items?.GeneratePackets
                (
                PacketType.IntroductionMethod,
                (short)IntroductionMethodActions.ReadResponse,
                isSync: isSync,
                partitionId: partitionId,
                isCalc: true
                );
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // Errors during generation are logged and return null instead of propagating, so
                // callers need a null check.
                return null;
            }
        }
        #endregion
        #endregion

        #region SAV
        #region REQ
        #region PUB
        /// <summary>
        /// Always sends isSync false and isCalc false with the given partition; null titles return
        /// null without throwing.
        /// </summary>
        public static List<Packet> GenerateSaveRequest
        (
            IEnumerable<WebIntroductionMethod> titles,
        int partitionId = 0
        )
        {
            using var jMonitor = new JaegerMonitor();

            try
            {
                return titles?.GeneratePackets
                (
                PacketType.IntroductionMethod,
                (short)IntroductionMethodActions.SaveRequest,
                isSync: false,
                partitionId: partitionId,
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

        #region RES
        #region PUB
        /// <summary>
        /// Uses partition 0 in every case and omits isSync, leaving that flag to GeneratePackets'
        /// default.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var jMonitor = new JaegerMonitor();

            try
            {
                return responses?.GeneratePackets
                (
                PacketType.IntroductionMethod,
                (short)IntroductionMethodActions.SaveResponse,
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
        /// Passes only the type, Reset action and isCalc true; a null titles sequence makes the
        /// method return null.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebIntroductionMethod> titles)
        {
            using var jMonitor = new JaegerMonitor();

            try
            {
                return titles?.GeneratePackets
                (
                PacketType.IntroductionMethod,
                (short)IntroductionMethodActions.Reset,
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
        /// Returns the enum member's name, or the plain number such as "42" when the short matches
        /// no defined action.
        /// </summary>
        public string GetPacketActionEnumName(short action) => ((IntroductionMethodActions)action).ToString();
        public string GetPacketActionName(short action) => Utilities.GetDisplay((IntroductionMethodActions)action);
        #endregion

        #region FUNCS
        #region Data
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            #region Disposed?
            // Runs before the monitor and the try, so the exception reaches the caller directly
            // and is not logged.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            #endregion

            using var jMonitor = new JaegerMonitor();

            try
            {
                // Unlisted actions fall through the switch and the task completes with no event
                // raised.
                switch ((IntroductionMethodActions)pack.PacketActions)
                {
                    case IntroductionMethodActions.SaveRequest:
                        ConnectionEventArgs<WebIntroductionMethod> saveArgs = new ConnectionEventArgs<WebIntroductionMethod>(pack, connectionUniqueId, connection);
                        await OnSaveRequest.RaiseEvent(this, saveArgs, cancellationToken: connection.cancellationToken);
                        break;
                    case IntroductionMethodActions.SaveResponse:
                        SaveResponseEventArgs saveResArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await OnSaveResponse.RaiseEvent(this, saveResArgs, cancellationToken: connection.cancellationToken);
                        break;
                    case IntroductionMethodActions.ReadRequest:
                        // Assumes Args has an element at index 1; otherwise the exception is
                        // caught below, logged and swallowed.
                        GeneralReadEventArgs readArgs = pack.Args[1].FromJson<GeneralReadEventArgs>();
                        readArgs.ConnectionUniqueId = connectionUniqueId;
                        readArgs.Connection = connection;
                        await OnReadRequest.RaiseEvent(this, readArgs, cancellationToken: connection.cancellationToken);
                        break;
                    case IntroductionMethodActions.ReadResponse:
                    case IntroductionMethodActions.Sync:
                    case IntroductionMethodActions.Reset:
                        ConnectionEventArgs<WebIntroductionMethod> readResArgs = new ConnectionEventArgs<WebIntroductionMethod>(pack, connectionUniqueId, connection);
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
                // Guards repeat calls: once disposed, further Dispose calls return immediately.
                if (IsDisposed) return;
                IsDisposed = true;
                // Assigning null to each field-like event from inside the class clears all its
                // handlers, which is why subscribers are gone after Dispose.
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
