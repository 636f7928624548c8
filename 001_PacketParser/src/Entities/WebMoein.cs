/*
 * Turns account records into PacketType.Moein packets and routes received Moein packets to async
 * event handlers. The static Generate methods tag their input with a HesabMoeinActions code. Most
 * pass records, save results or Guids to GeneratePackets; GenerateReadRequest builds its one
 * Packet directly. On the receiving side, an instance's DataReceived switches on the packet's
 * PacketActions and raises the matching event with the packet, connection id and connection.
 * Handlers must therefore be attached before packets arrive. Dispose sets IsDisposed and detaches
 * every handler, after which DataReceived throws.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// An instance is both the record carried in Moein packets and the receiver whose events get
    /// decoded packets; dispatch uses only the six events and IsDisposed.
    /// </summary>
    [Serializable]
    public class WebMoein : Serializable<WebMoein>, IMoein, IDeliverableEntity, IEditableDelivery
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public Guid KolGuid { get; set; }
        public long Code { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }
        public ENMahiat Mahiat { get; set; }
        public bool System { get; set; }
        public bool Peygiri { get; set; }
        public bool Tedadi { get; set; }
        public decimal Account { get; set; }
        /// <summary>
        /// Obsolete with error set to true, so any code that reads or writes this property fails to
        /// compile, though it is still declared.
        /// </summary>
        [Obsolete("removed!", true)]
        public int CodeKol { get; set; }
        public DateTime DateM { get; set; }
        public DateTime Modified { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        public byte[] GardeshHesab { get; set; }
        public List<WebGardeshTafsili> Gardesh { get; set; }

        /// <summary>
        /// Kept out of both XML and JSON serialization, and only Dispose sets it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Each event returns a Task, so DataReceived awaits its handlers through RaiseEvent,
        /// passing the connection's cancellation token.
        /// </summary>
        public event Func<object, HesabMoeinReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebMoein>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebMoein>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, ConnectionEventArgs<WebMoein>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;
        #region NetSave
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebMoein> webMoein, int partitionId)
        {
            using JaegerMonitor jaegerMonitor = new JaegerMonitor("GenerateSaveRequest");
            try
            {
                // Null or empty input throws inside the try, so the catch logs it and rethrows it
                // like any other failure; callers always get an exception rather than an empty
                // list.
                if (webMoein == null || !webMoein.Any())
                    throw new NullReferenceException();
                // Builds one "Guid/Name" entry per record, so two records yield two entries in the
                // debug description.
                var debugMessage = Utilities.GenerateDebugDescription(webMoein.Select(p => $"{p.Guid}/{p.Name}"));

                return webMoein?.GeneratePackets(PacketType.Moein,
                     (short)HesabMoeinActions.SaveRequest,
                    partitionId: partitionId,
                    debugDescription: debugMessage);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using JaegerMonitor jaegerMonitor = new JaegerMonitor("GenerateSaveResponse");
            try
            {
                // Count() enumerates the whole sequence just to test for emptiness; the same
                // empty-input rule as GenerateSaveRequest applies, with the error logged and
                // rethrown.
                if (responses == null || responses.Count() <= 0)
                    throw new NullReferenceException();
                // Each entry records the response's Guid, its SaveResultStatus and its message.
                var debugMessage = Utilities.GenerateDebugDescription(responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"));


                return responses?.GeneratePackets(PacketType.Moein,
                     (short)HesabMoeinActions.SaveResponse,
                    debugDescription: debugMessage);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using JaegerMonitor jaegerMonitor = new JaegerMonitor("GenerateReadRequest");
            try
            {
                // Args[0] holds the action code as text and Args[1] the read arguments;
                // DataReceived parses Args[1] back with FromJson, so the two sides must keep this
                // index order.
                var args = new List<string>();
                args.Add(((short)HesabMoeinActions.ReadRequest).ToString());
                args.Add(new HesabMoeinReadEventArgs { Modified = modified }.ToString());
                // Builds a single packet with no contents: partition 0, one total part, a fresh
                // reference Guid, and a lifespan limit of 1000 * 60 * 5 = 300000.
                return new Packet(PacketType.Moein,
                   (short)HesabMoeinActions.ReadRequest,
                  packetContents: null,
                  args: args.ToArray(),
                  partitionId: 0,
                  totalParts: 1,
                  packetReferenceId: Guid.NewGuid(),
                  lifespanLimit: 1000 * 60 * 5);
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        public static List<Packet> GenerateReadResponse(IEnumerable<WebMoein> moeins, bool isSync, int partitionId)
        {
            // This check sits before the try, so null or empty input throws to the caller. Any
            // failure inside the try is logged and turned into a null return, so callers must
            // handle both outcomes.
            if (moeins == null || moeins.Count() <= 0)
                throw new NullReferenceException();
            using JaegerMonitor jaegerMonitor = new JaegerMonitor("GenerateReadResponse");
            try
            {
                if (moeins == null || moeins.Count() <= 0)
                    throw new NullReferenceException();

                // isSync is passed into the packets; on arrival, DataReceived uses the packet's
                // IsSynced to choose between OnSync and OnReadResponse.
                return moeins?.GeneratePackets(
                     PacketType.Moein,
                     (short)HesabMoeinActions.ReadResponse,
                    isSync: isSync,
                    partitionId: partitionId);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> moeins)
        {
            using JaegerMonitor jaegerMonitor = new JaegerMonitor("GenerateDeleteRequest");
            try
            {
                // Null or empty input is caught by the catch below, so it is logged and the method
                // returns null rather than throwing.
                if (moeins == null || moeins.Count() <= 0)
                    throw new NullReferenceException();
                // These are the only packets here built with isStorable set to true.
                return moeins?.GeneratePackets(PacketType.Moein, (short)HesabMoeinActions.DeleteRequest, isStorable: true);
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to an enum never checks range. An undefined value such as 999 is
                // not an error here: ToString returns "999".
                var enumResult = (HesabMoeinActions)action;

                return enumResult.ToString();

            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Returns the display text that Utilities.GetDisplay gives for the action. Any exception
        /// is logged and becomes "Error(n)" with the raw code.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((HesabMoeinActions)action);

            }
            catch (Exception ex)
            {

                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }
        #endregion
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // This check sits outside the try, so ObjectDisposedException reaches the caller
            // instead of being logged and swallowed.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using JaegerMonitor jaegerMonitor = new JaegerMonitor("DataReceived");
            try
            {
                switch (pack.PacketActions)
                {
                    // Unknown action codes are ignored silently.
                    default:
                        return;
                    case (short)HesabMoeinActions.SaveRequest:
                        {
                            // Each case returns early when nobody subscribes, so the packet is
                            // dropped without an error.
                            if (OnSaveRequest == null)
                                return;
                            ConnectionEventArgs<WebMoein> cpacket = new ConnectionEventArgs<WebMoein>(pack, ConnectionUniqueId, connection);
                            await OnSaveRequest.RaiseEvent(this, cpacket, connection.cancellationToken);
                        }
                        break;
                    case (short)HesabMoeinActions.SaveResponse:
                        {
                            if (OnSaveResponse == null)
                                return;
                            SaveResponseEventArgs cpacket = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            await OnSaveResponse.RaiseEvent(this, cpacket, connection.cancellationToken);
                        }
                        break;
                    case (short)HesabMoeinActions.ReadRequest:
                        {
                            if (OnReadRequest == null)
                                return;
                            // Unlike the other cases, the handler gets the deserialized read
                            // arguments rather than the raw packet. The connection id and
                            // connection are set on them afterwards because they do not travel in
                            // Args[1].
                            var args = pack.Args[1].FromJson<HesabMoeinReadEventArgs>();
                            args.ConnectionUniqueId = ConnectionUniqueId;
                            args.Connection = connection;
                            await OnReadRequest.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;
                    case (short)HesabMoeinActions.ReadResponse:
                        {
                            // The case is skipped only when neither of its two possible receivers
                            // is attached.
                            if (OnReadResponse == null && OnSync == null)
                                return;
                            var client = new ConnectionEventArgs<WebMoein>(pack, ConnectionUniqueId, connection);
                            // A synced packet goes only to OnSync. If the packet is synced but
                            // OnSync has no handler, it falls through to OnReadResponse.
                            if (pack.IsSynced && OnSync != null)
                            {
                                await OnSync.RaiseEvent(this, client, connection.cancellationToken);
                                break;
                            }

                            if (OnReadResponse == null)
                                break;
                            await OnReadResponse.RaiseEvent(this, client, connection.cancellationToken);
                        }
                        break;
                    case (short)HesabMoeinActions.DeleteRequest:
                        {
                            if (OnDeleteRequest == null)
                                return;
                            var debete = new ConnectionEventArgs<Guid>(pack, ConnectionUniqueId, connection);
                            await OnDeleteRequest.RaiseEvent(this, debete, connection.cancellationToken);
                        }
                        break;
                    // Overwrite and Reset are recognized but need no action here.
                    case (short)HesabMoeinActions.Overwrite:
                    case (short)HesabMoeinActions.Reset:
                        break;
                }

            }
            catch (OperationCanceledException)
            {

                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // The flag is set before the handlers are cleared, so a second call returns at
                // once. From then on, DataReceived rejects new packets.
                IsDisposed = true;
                // All six events are cleared, which releases the handlers' targets from this
                // instance.
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSaveRequest != null)
                    OnSaveRequest = null;
                if (OnSaveResponse != null)
                    OnSaveResponse = null;

                if (OnDeleteRequest != null)
                    OnDeleteRequest = null;
                if (OnSync != null)
                    OnSync = null;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #region IEditableDelivery
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "") => throw new NotImplementedException();
        #endregion
    }
}
