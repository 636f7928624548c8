/*
 * Account-tree entity that is both the serialized payload and the packet handler for
 * PacketType.HesabTree. Static Generate methods build outgoing read/save request and response
 * packets, each timed by a JaegerMonitor. DataReceived sends an incoming packet, by its
 * HesabActions value, to one of five async events, which must be subscribed before packets arrive.
 * Some properties fill in values when read: name fields return default text, and TafsilGroupGuid
 * derives a group from HType. Assigning GardeshTafsili sets each row's running balance. Dispose
 * clears the handlers and turnover list, after which DataReceived throws ObjectDisposedException.
 */
using Newtonsoft.Json;
using PacketParser.DefaultsCoding;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TmpSer = System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebHesabTree : Serializable<WebHesabTree>, IHesabTree
    {        
        /// <summary>
        /// The getter hands out a copy of this list, so adding or removing items there does not
        /// change the stored rows; the row objects themselves are shared.
        /// </summary>
        private List<WebGardeshTafsili> _GardeshTafsili;
        private string kolName, name, moeinName;
        /// <summary>
        /// Explicit override for TafsilGroupGuid; Guid.Empty means the value is derived from HType.
        /// </summary>
        private Guid _tafsilLevelGuid = Guid.Empty;

        public int Id { get; set; }

        [System.ComponentModel.DefaultValue(HesabType.All)] 
        public HesabType HType { get; set; }

        /// <summary>
        /// Alias of HType with no storage of its own; setting either one changes both.
        /// </summary>
        [System.ComponentModel.DefaultValue(HesabType.All)] 
        public HesabType A1 { get => HType; set => HType = value; }

        public int HId { get; set; }

        public int Parent { get; set; }

        public bool IsUpdated { get; set; }

        public int KolId { get; set; }

        public int MoeinId { get; set; }

        public int TafsilId { get; set; }

        public string Name
        {
            get
            {
                // The fixed default text is written into the field on the first read while it is
                // null or empty. From then on it is stored and serialized like a set value.
                // KolName and MoeinName below behave the same way.
                if (string.IsNullOrEmpty(name))
                    name = "نام حساب";
                return name;
            }
            set => name = value;
        }


        public bool Special { get; set; }

        public string KolName
        {
            get
            {
                if (string.IsNullOrEmpty(kolName))
                    kolName = "حساب کل";
                return kolName;
            }
            set => kolName = value;
        }

        public string MoeinName
        {
            get
            {
                if (string.IsNullOrEmpty(moeinName))
                    moeinName = "حساب معین";
                return moeinName;
            }
            set => moeinName = value;
        }

        [System.ComponentModel.DefaultValue(ENHesabLevel.Tafsil)] public ENHesabLevel Level { get; set; } = ENHesabLevel.Tafsil;

        public string Code { get; set; } = "";

        public string FullCode { get; set; } = "";

        public string ParentName { get; set; } = "";

        public string CodeTafsil { get; set; }

        public decimal Account { get; set; }

        public short TafsilLevel { get; set; }

        public bool Tedadi { get; set; }

        public DateTime Modified { get; set; }

        public short GroupId { get; set; }

        public int VisitorId { get; set; }

        public Guid KolGuid { get; set; }

        public Guid TafsilGuid { get; set; }

        /// <summary>
        /// Returns the explicitly set value when it is not Guid.Empty. Otherwise it maps HType:
        /// Customers → PersonsAndCompany, Bank → Banks, Sandogh → Sandooghs, Bardasht → Bardashts,
        /// Hazine → Hazineha, anything else → Others. The derived value is not stored, so it
        /// follows later HType changes. Assigning Guid.Empty restores derivation.
        /// </summary>
        public Guid TafsilGroupGuid
        {
            get
            {
                if (this._tafsilLevelGuid != Guid.Empty) return this._tafsilLevelGuid;
                else
                {
                    switch (this.HType)
                    {
                        case HesabType.Customers:
                            return ParentDefaults.TafsilLevelGuids.PersonsAndCompany;

                        case HesabType.Bank:
                            return ParentDefaults.TafsilLevelGuids.Banks;

                        case HesabType.Sandogh:
                            return ParentDefaults.TafsilLevelGuids.Sandooghs;

                        case HesabType.Bardasht:
                            return ParentDefaults.TafsilLevelGuids.Bardashts;

                        case HesabType.Hazine:
                            return ParentDefaults.TafsilLevelGuids.Hazineha;

                        default:
                            return ParentDefaults.TafsilLevelGuids.Others;
                    }
                }
            }
            set => this._tafsilLevelGuid = value;
        }

        public Guid VisitorGuid { get; set; }

        public Guid ParentGuid { get; set; }

        public Guid Guid { get; set; } = Guid.Empty;

        [System.ComponentModel.DefaultValue(true)] public bool Status { get; set; } = true;

        /// <summary>
        /// New instances start as Delivered.
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; } = ServerStatusForClient.Delivered;

        public string Description { get; set; }

        public DateTime DateM { get; set; }

        [System.ComponentModel.DefaultValue(ENMahiat.Debit_Credit)] public ENMahiat Mahiat { get; set; } = ENMahiat.Debit_Credit;

        public string MahiatName { get; set; } = "";

        public bool Peygiri { get; set; }

        public bool System { get; set; }

        public string CodeKol { get; set; } = "";

        public string CodeMoein { get; set; } = "";

        public List<WebGardeshTafsili> GardeshTafsili
        {
            get
            {
                // Returns null when unset, otherwise a fresh shallow copy on each read.
                return this._GardeshTafsili == null ? null : this._GardeshTafsili.ToList();
            }

            set
            {
                // Walks the rows in order, keeping a running total of Credit minus Debit, and
                // writes it to each row's Rem before storing the list. For example, rows (Credit
                // 100, Debit 0), (0, 30), (50, 20) get Rem 100, 70, 100. A null value stores null.
                // If the loop throws, the error is logged and the previous list is kept, but rows
                // already visited keep their new Rem.
                try
                {
                    decimal sum = 0;
                    if (value != null)
                        foreach (WebGardeshTafsili item in value)
                        {
                            sum += (item.Credit - item.Debit);
                            item.Rem = sum;
                        }

                    this._GardeshTafsili = value;
                }
                catch (System.Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            }
        }

        /// <summary>
        /// Alias of GardeshTafsili; setting it goes through that setter, so Rem is recomputed.
        /// Reading it copies the already-copied list.
        /// </summary>
        public List<WebGardeshTafsili> D1 { get => this.GardeshTafsili == null ? null : this.GardeshTafsili.ToList(); set => this.GardeshTafsili = value; }

        public Guid GroupGuid { get; set; }

        public Guid MoeinGuid { get; set; }

        /// <summary>
        /// Excluded from JSON and XML output; set by Dispose and checked by DataReceived.
        /// </summary>
        [TmpSer.XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        public string SerializedData { get; set; }

        public event Func<object, HesabTreeReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebHesabTree>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebHesabTree>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebHesabTree>, Task> OnSync;

        /// <summary>
        /// Builds a ReadRequest packet whose two args are "5" and the JSON of a
        /// HesabTreeReadEventArgs carrying modified. On receipt, DataReceived parses Args[1] back
        /// into that type. Errors are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            // A 60000 ms timeout makes the monitor post its timing after one minute even if the
            // block has not finished. The other builders use the same value.
            using (new JaegerMonitor(timeOutPriod: 60 * 1000))
            {
                try
                {
                    return new Packet(PacketType.HesabTree, (short)HesabActions.ReadRequest, args: new List<string>() { ((short)5).ToString(), new HesabTreeReadEventArgs() { Modified = modified }.ToString() }.ToArray(), lifespanLimit: 5 * 60 * 1000);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReadResponse(IEnumerable<WebHesabTree> items, bool isSync, int partitionId)
        {
            // Null or empty input throws before timing starts. Count() and GeneratePackets each
            // enumerate items, so a lazily built sequence runs twice.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            using (new JaegerMonitor(timeOutPriod: 60 * 1000))
            {
                try
                {
                    // Unlike the save builders, a packet-generation error here is logged and null
                    // is returned instead of rethrowing.
                    return Utilities.GeneratePackets(items, PacketType.HesabTree, (short)HesabActions.ReadResponse, isSync: isSync, partitionId: partitionId);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebHesabTree> hesabs, short partition)
        {
            using (new JaegerMonitor(timeOutPriod: 60 * 1000))
            {
                try
                {
                    // This check is inside the try, so the NullReferenceException for empty input
                    // is logged before it is rethrown.
                    if (hesabs == null || (hesabs != null && hesabs.Count() == 0))
                        throw new NullReferenceException();

                    // Lists each entry as "Guid/Name". Reading Name here stores the default text
                    // on entries that had no name.
                    var desc = Utilities.GenerateDebugDescription(hesabs.Select(p => $"{p.Guid}/{p.Name}"));
                    return Utilities.GeneratePackets(hesabs, PacketType.HesabTree, (short)HesabActions.SaveRequest, debugDescription: desc, partitionId: partition);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses, System.Guid RequestId)
        {
            using (new JaegerMonitor(timeOutPriod: 60 * 1000))
            {
                try
                {
                    if (responses == null || (responses != null && responses.Count() == 0))
                        throw new NullReferenceException();

                    // The debug description lists each response's Guid, SaveResultStatus and
                    // Message; RequestId is passed with the packets.
                    var desc = Utilities.GenerateDebugDescription(responses.Select(p => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"));
                    return responses != null ? Utilities.GeneratePackets(responses, PacketType.HesabTree, (short)(HesabActions.SaveResponse), null, false, RequestId, 0, false, desc) : null;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Display name of the action; any failure is logged and returned as text such as
        /// "Error(42)".
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return (((HesabActions)action).GetDisplay());
            }
            catch (System.Exception p_Ex)
            {
                WebErrorLog.Instance.StartLog(p_Ex);
                return $"Error({action})";
            }
        }

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting a short to an enum does not check the value, so an undefined action such
                // as 99 prints as "99".
                var x = (HesabActions)action;
                return x.ToString();
            }
            catch (System.Exception p_Ex)
            {
                WebErrorLog.Instance.StartLog(p_Ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Throws if disposed; otherwise it dispatches on PacketActions. Cancellation is rethrown,
        /// and any other exception is logged and swallowed. RefreshRequest, DisconnectRequest,
        /// Reset and undefined actions do nothing. Only ReadRequest parses the payload here; the
        /// other cases wrap the raw packet for their handlers.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (new JaegerMonitor(timeOutPriod: 60 * 1000))
                try
                {
                    switch ((HesabActions)pack.PacketActions)
                    {
                        case HesabActions.SaveRequest:
                            var saveRequestArg = new ConnectionEventArgs<WebHesabTree>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(this.OnSaveRequest, this, saveRequestArg, connection.cancellationToken);
                            break;
                        case HesabActions.SaveResponse:
                            var saveResponseArg = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(this.OnSaveResponse, this, saveResponseArg, connection.cancellationToken);
                            break;
                        case HesabActions.ReadRequest:
                            // Requires at least two args, with the event data as JSON in Args[1],
                            // as GenerateReadRequest produces.
                            var readRequestArg = PacketParser.Json.FromJson<HesabTreeReadEventArgs>(pack.Args[1]);
                            readRequestArg.ConnectionUniqueId = connectionUniqueId;
                            readRequestArg.Connection = connection;
                            await Utilities.RaiseEvent(this.OnReadRequest, this, readRequestArg, connection.cancellationToken);
                            break;
                        case HesabActions.ReadResponse:
                            var arg = new ConnectionEventArgs<WebHesabTree>(pack, connectionUniqueId, connection);
                            try
                            {
                                // IsSynced chooses OnSync over OnReadResponse. Handler errors are
                                // logged inside this case, so other failures in this branch do not
                                // reach the outer catch.
                                if (pack.IsSynced)
                                    await Utilities.RaiseEvent(this.OnSync, this, arg, connection.cancellationToken);
                                else
                                    await Utilities.RaiseEvent(this.OnReadResponse, this, arg, connection.cancellationToken);
                            }
                            catch (OperationCanceledException) { throw; }
                            catch (System.Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                            break;
                        case HesabActions.RefreshRequest:
                        case HesabActions.DisconnectRequest:
                        case HesabActions.Reset:
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (System.Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        public void Dispose()
        {
            try
            {
                // Setting the flag first makes repeated calls return at once.
                if (this.IsDisposed) return;
                this.IsDisposed = true;

                // Nulling the events releases every subscriber, so later raises reach no handlers.
                if (this.OnReadRequest != null)
                    this.OnReadRequest = null;
                if (this.OnReadResponse != null)
                    this.OnReadResponse = null;
                if (this.OnSaveRequest != null)
                    this.OnSaveRequest = null;
                if (this.OnSaveResponse != null)
                    this.OnSaveResponse = null;
                if (this.OnSync != null)
                    this.OnSync = null;

                // Both assignments go through the GardeshTafsili setter and store null.
                this.D1 = null;
                this.GardeshTafsili = null;
            }
            catch (System.Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
        }
    }
}
