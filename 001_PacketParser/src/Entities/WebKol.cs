/*
 * Holds one ledger account record and turns collections of them into packets for save, read,
 * delete and sync traffic, then dispatches incoming packets of the same kind to subscriber events.
 * The static Generate methods run on the sending side, and each stamps its own action code on the
 * packets. DataReceived on the receiving instance switches on that code and raises the matching
 * event with the connection's cancellation token. Group and type references fall back to lazily
 * built default objects when no Guid was set. Dispose flips IsDisposed and clears every event,
 * after which DataReceived refuses work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.DefaultsCoding;
using PacketParser.DefaultsCoding;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebKol : Serializable<WebKol>, IKol
    {
        #region Properties ...



        /// <summary>
        /// These backing fields stay null until the first read of WebHesabGroup or WebHesabType,
        /// which then fills them with defaults.
        /// </summary>
        private WebHesabGroup webHesabGroup;
        private WebHesabType webHesabType;
        /// <summary>
        /// Guid.Empty here means unset, which makes the getters below fall back to the related
        /// object's Guid.
        /// </summary>
        private Guid groupGuid;
        private Guid mahiatGuid;

        public Guid Guid { get; set; }
        public string Name { get; set; }

        public Guid GroupGuid
        {
            // On a fresh instance this returns the default group's Guid and, as a side effect,
            // creates that default group object. Explicitly setting Guid.Empty restores the
            // fallback.
            get => groupGuid == Guid.Empty ? WebHesabGroup.Guid : groupGuid;
            set => groupGuid = value;
        }

        public Guid MahiatGuid
        {
            // Same fallback as GroupGuid, but through WebHesabType. Reading it can therefore
            // create the default type object.
            get => mahiatGuid == Guid.Empty ? WebHesabType.Guid : mahiatGuid;
            set => mahiatGuid = value;
        }

        public ENMahiat Mahiat { get; set; }
        public int Code { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }
        public bool System { get; set; }
        public decimal Account { get; set; }
        public DateTime DateM { get; set; }
        public DateTime Modified { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        public byte[] GardeshHesab { get; set; }
        public WebHesabGroup WebHesabGroup
        {
            get
            {
                // The default is built once per instance and kept, so later reads return the same
                // object. Assigning null brings a fresh default back on the next read.
                if (webHesabGroup == null)
                    webHesabGroup = new WebHesabGroup()
                    {
                        Code = "1",
                        Count = 1,
                        Guid = ParentDefaults.HesabGroupGuids.DarayiJari,
                        Modified = DateTime.Now,
                        Name = "گروه حساب پیش فرض",
                        Status = true,
                        Sum = 0,
                        TypeGuid = ParentDefaults.HesabTypeGuids.Darayi
                    };

                return webHesabGroup;
            }
            set => webHesabGroup = value;
        }
        public WebHesabType WebHesabType
        {
            get
            {
                // Lazily built like WebHesabGroup; its Guid matches the TypeGuid used in the
                // default group.
                if (webHesabType == null)
                    webHesabType = new WebHesabType()
                    {
                        Name = "دارایی",
                        Guid = ParentDefaults.HesabTypeGuids.Darayi,
                    };

                return webHesabType;
            }
            set => webHesabType = value;
        }
        public List<WebGardeshTafsili> Gardesh { get; set; }
        #endregion

        /// <summary>
        /// [field: NonSerialized] keeps the delegate fields out of binary serialization.
        /// Subscribers never travel with a serialized record, and a deserialized copy starts with
        /// no handlers.
        /// </summary>
        [field: NonSerialized]
        public event Func<object, HesabKolReadEventArgs, Task> OnReadRequest;
        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<WebKol>, Task> OnReadResponse;

        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<WebKol>, Task> OnSaveRequest;
        [field: NonSerialized]
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<WebKol>, Task> OnSync;

        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeleteRequest;

        /// <summary>
        /// Also excluded from XML and JSON, so a record read from the wire is never marked
        /// disposed.
        /// </summary>
        [field: NonSerialized]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }


        /// <summary>
        /// Returns null for null or empty input, because the thrown exception is caught, logged and
        /// turned into null, as is any failure from packet generation. Each call gets a fresh
        /// context Guid, and the debug text lists items as Guid/Name.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebKol> webKol, int partitionId)
        {
            using (new JaegerMonitor())
                try
                {
                    if (webKol == null || !webKol.Any())
                        throw new NullReferenceException();

                    var points = Utilities.GenerateDebugDescription(webKol.Select(p => string.Format("{0}/{1}", p.Guid, p.Name)), 5);
                    // Action code 1. DataReceived casts the packet's action to WebKolActions, so
                    // the codes used across these Generate methods must stay in step with that
                    // enum.
                    return webKol?.GeneratePackets(PacketType.Kol, 1, partitionId: partitionId, TranNo: Guid.NewGuid(), debugDescription: points);

                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return null;
                }
        }
        /// <summary>
        /// Unlike the request builders, this logs failures, null or empty input included, and then
        /// rethrows them. Callers must handle the exception rather than test for null.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
                try
                {
                    if (responses == null || responses.Count() <= 0)
                        throw new NullReferenceException();

                    var points = Utilities.GenerateDebugDescription(responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"), 5);
                    return responses?.GeneratePackets(PacketType.Kol, 2, debugDescription: points);
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    throw;
                }
        }
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new JaegerMonitor())
                try
                {
                    // Args[0] holds the action as text and Args[1] the serialized request.
                    // DataReceived reads Args[1] with FromJson, so ToString must produce JSON that
                    // parses back into HesabKolReadEventArgs.
                    var args = new List<string>();
                    args.Add("5");
                    args.Add(new HesabKolReadEventArgs
                    {
                        Modified = modified,
                    }.ToString());
                    return new Packet(PacketType.Kol, 5, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    throw;
                }
        }
        /// <summary>
        /// Null or empty input throws at this first check, before the monitor and the try block, so
        /// that exception reaches the caller unlogged. Later failures are logged and yield null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebKol> kols, bool isSync, int partition)
        {
            if (kols == null || kols.Count() <= 0)
                throw new NullReferenceException();

            using (new JaegerMonitor())
                try
                {
                    if (kols == null || kols.Count() <= 0)
                        throw new NullReferenceException();
                    // isSync is carried on the packet and decides in DataReceived whether OnSync
                    // or OnReadResponse receives it.
                    return kols?.GeneratePackets(PacketType.Kol, 6, isSync: isSync, partitionId: partition);
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return null;
                }
        }
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> kols)
        {
            using (new JaegerMonitor())
                try
                {
                    if (kols == null || kols.Count() <= 0)
                        throw new NullReferenceException();

                    // isSaveJusGuid makes the packets carry only the Guids, matching the
                    // ConnectionEventArgs<Guid> raised for DeleteRequest.
                    return kols?.GeneratePackets(PacketType.Kol, 8, isSaveJusGuid: true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }


        /// <summary>
        /// Casting a short to the enum does not validate it, so an action without a named member
        /// comes back as its number in text.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                WebKolActions actions = (WebKolActions)action;
                return actions.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({ action})";
            }
        }
        public string GetPacketActionName(short action)
        {
            try
            {
                // GetDisplay supplies the display name. On failure the result is Error(n) with the
                // raw action value.
                return ((WebKolActions)action).GetDisplay();
            }
            catch (Exception exception)
            {
                WebErrorLog.Instance.StartLog(exception);
                return $"Error({ action})";
            }
        }   
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            // Checked before anything else, so a disposed instance, whose events were cleared,
            // fails with an exception instead of silently dropping packets.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (new JaegerMonitor())
                try
                {
                    // Each case builds its event arguments only when someone has subscribed.
                    // Actions outside these cases fall through and are ignored.
                    switch ((WebKolActions)pack.PacketActions)
                    {
                        case WebKolActions.SaveRequest:
                            if (OnSaveRequest != null)
                            {
                                var args = new ConnectionEventArgs<WebKol>(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, args, connection.cancellationToken).ConfigureAwait(false);
                            }
                            break;

                        case WebKolActions.SaveResponse:
                            if (OnSaveResponse != null)
                            {
                                var args = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, args, connection.cancellationToken).ConfigureAwait(false);
                            }
                            break;

                        case WebKolActions.ReadRequest:
                            if (OnReadRequest != null)
                            {
                                // The request body sits at Args[1], matching GenerateReadRequest.
                                // The connection details are attached after parsing because the
                                // packet does not carry them.
                                var ItemArg = pack.Args[1].FromJson<HesabKolReadEventArgs>();
                                ItemArg.ConnectionUniqueId = ConnectionUniqueId;
                                ItemArg.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, ItemArg, connection.cancellationToken).ConfigureAwait(false);
                            }
                            break;

                        case WebKolActions.ReadResponse:
                            if (OnReadResponse != null || OnSync != null)
                            {
                                var args = new ConnectionEventArgs<WebKol>(pack, ConnectionUniqueId, connection);
                                // A synced packet goes to OnSync only when OnSync has a
                                // subscriber, and otherwise to OnReadResponse. An unsynced packet
                                // goes only to OnReadResponse, so with just OnSync subscribed it
                                // is dropped.
                                if (pack.IsSynced && OnSync != null)
                                    await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken).ConfigureAwait(false);
                                else if (OnReadResponse != null)
                                    await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken).ConfigureAwait(false);
                            }
                            break;

                        case WebKolActions.DeleteRequest:
                            if (OnDeleteRequest != null)
                            {
                                var args = new ConnectionEventArgs<Guid>(pack, ConnectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnDeleteRequest, this, args, connection.cancellationToken).ConfigureAwait(false);
                            }
                            break;
                    }

                }
                catch (OperationCanceledException)
                {
                    // Cancellation from connection.cancellationToken is rethrown so the caller
                    // sees it. Every other exception is logged and swallowed, so the returned task
                    // completes normally.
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
                // Repeated calls return here. Setting the flag first makes any later DataReceived
                // call throw.
                if (IsDisposed) return;
                IsDisposed = true;

                // Clearing the events drops this instance's references to subscribers, so it no
                // longer keeps them alive.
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

                if (OnDeleteRequest != null)
                    OnDeleteRequest = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
