/*
 * Represents a transfer document as a header with a list of WebDepEnteghalDet lines, and also acts
 * as the packet handler for the DepEnteghal packet type. Static Generate methods turn entities or
 * save results into Packet lists through Utilities.GeneratePackets, each tagged with a
 * DepEnteghalActions code. On the receiving side, DataReceived switches on that action code and
 * raises one of four async events, which subscribers handle. CheckValidation runs before saving,
 * and Dispose detaches all subscribers, after which DataReceived refuses further packets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.Entities.Interfaces.Accounting;
using System.Xml.Serialization;
using PacketParser.Entities.Interfaces;
using PacketParser.BusinessLayer;
using System.Text.Json.Serialization;
using PacketParser.EventArgs;
namespace PacketParser.Entities
{
    public class WebDepEnteghal : Serializable<WebDepEnteghal>, IDepEnteghal, IReceiver, INpDisposable, IDisposable
    {
        /// <summary>
        /// Each event is raised through Utilities.RaiseEvent with the connection's cancellation
        /// token, one per handled action in DataReceived.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebDepEnteghal>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ReadOperationEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebDepEnteghal>, Task> OnReadResponse;

        public List<WebDepEnteghalDet> Items { get; set; }

        public Guid Guid { get; set; }

        public Guid UserGuid { get; set; }

        public int No { get; set; }

        public string Description { get; set; }

        public DateTime DateM { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public string DateSh
        {
            get;
        }

        public DateTime ModifiedM { get; set; }

        public string MashinNo { get; set; }

        public string GirandeName { get; set; }

        public string RanandehName { get; set; }

        public DateTime Modified { get; set; }

        public bool Status { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        public bool? DeliveryStatus { get; set; }

        public string DeliveryMessage { get; set; }

        public string DeliveryShortMessage { get; set; }

        public string HostRefrenced { get; set; }

        public string LkSerial { get; set; }

        public string HddSerial { get; set; }

        public string CpuSerial { get; set; }

        public string AndroidIme { get; set; }
        public ENSource Source { get; set; }
        public string IP { get; set; }

        public short DepID { get; set; }

        public string SerializedData { get; set; }

        public short StatusId { get; set; }

        public DateTime DateSabt { get; set; }

        /// <summary>
        /// Maps the three states of DeliveryStatus to Persian labels: true gives "delivered", false
        /// gives "delivery error", and null (no report yet) gives "sent". The label is excluded
        /// from both XML and JSON output.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string DeliveryStatusFa
        {
            get
            {
                if (this.DeliveryStatus != null)
                    return this.DeliveryStatus == true ? "تحویل شده" : "خطا در تحویل";
                return "ارسال شده";
            }
        }

        /// <summary>
        /// Set once by Dispose and checked at the start of DataReceived; the private setter keeps
        /// outside code from clearing it.
        /// </summary>
        [XmlIgnore][JsonIgnore]public bool IsDisposed { get; private set; }

        // METHODS
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebDepEnteghal> items)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (items is null || !items.Any())
                    throw new NullReferenceException();
                return Utilities.GeneratePackets(items, PacketType.DepEnteghal, (short)DepEnteghalActions.SaveRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Applies the same empty-input rule as GenerateSaveRequest, but the packets it builds are
        /// tagged SaveResponse.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> lst)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (lst is null || (lst != null && lst.Count() == 0))
                    throw new NullReferenceException();
                return Utilities.GeneratePackets(lst, PacketType.DepEnteghal, (short)DepEnteghalActions.SaveResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps a single save result in a one-element array and delegates to the sequence
        /// overload. Because the array is never empty, that overload's empty check cannot fire from
        /// here.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(int HostID, Guid guid, DateTime Date, string Shortmessage, string message, bool SaveResultStatus)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                SaveResponse sr = new()
                {
                    ReferencedId = HostID,
                    Guid = guid,
                    Date = Date,
                    Shortmessage = Shortmessage,
                    Message = message,
                    SaveResultStatus = SaveResultStatus
                };
                return GenerateSaveResponse(new[] { sr });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a single packet whose Args are [action code as text, serialized
        /// ReadOperationEventArgs]. DataReceived relies on this order when it parses Args[1] for a
        /// ReadRequest. Only status, ChangeReadST and Top reach the payload.
        /// </summary>
        public static Packet GenerateReadRequest(string[] Args, string ConnectionUniqueId, ReadStatus status, bool ChangeReadST, short Top, ENSource Source, short DepId, int UId, long LKSerial)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                List<string> pri = new()
                {
                    ((short)DepEnteghalActions.ReadRequest).ToString()
                };
                ReadOperationEventArgs ro = new()
                {
                    ChangeReadST = ChangeReadST,
                    Top = Top,
                    Status = status
                };
                pri.Add(ro.ToString());
                // Each call gets a fresh Guid, so two read requests never share a packet id.
                return new Packet(PacketType.DepEnteghal, (short)DepEnteghalActions.ReadRequest, null, pri.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// allPacketOneGuid makes all packets of one response share a single Guid, so the receiver
        /// can group them as one reply.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDepEnteghal> items)
        {
            if (items is null || items.Count() <= 0)
                throw new NullReferenceException();
            using var monitor = new JaegerMonitor();
            try
            {
                if (items is null || (items != null && items.Count() == 0))
                    throw new NullReferenceException();
                return Utilities.GeneratePackets(items, PacketType.DepEnteghal, (short)DepEnteghalActions.ReadResponse, allPacketOneGuid: true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the other generators, this one has no monitor or try/catch, so its exceptions
        /// reach the caller without being logged.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebDepEnteghal> DepEnteghals)
        {
            if (DepEnteghals is null || (DepEnteghals != null && DepEnteghals.Count() == 0))
                throw new NullReferenceException();
            return Utilities.GeneratePackets(DepEnteghals, PacketType.DepEnteghal, (short)DepEnteghalActions.Reset, allPacketOneGuid: true);
        }

        /// <summary>
        /// Collects problems in the returned object instead of throwing. A DateM outside 2010-01-01
        /// to 2099-01-01 adds a Warning keyed to DateM; for example, an unset DateM (0001-01-01)
        /// triggers it. As a side effect, an empty Guid is replaced with a new one, so the entity
        /// gets its id here. An unexpected exception is recorded in the result rather than
        /// propagated.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            using var monitor = new JaegerMonitor();
            ReturnedSaveFuncInfo rfi = new();
            try
            {
                if (this.DateM < new DateTime(2010, 1, 1) || this.DateM > new DateTime(2099, 1, 1))
                    rfi.AddReturnedValue(ReturnedState.Warning, "تاریخ وارد شده جهت برگه دریافت معتبر نمی باشد", nameof(DateM));
                if (this.Guid == Guid.Empty)
                    this.Guid = Guid.NewGuid();
            }
            catch (Exception ex)
            {
                rfi.AddReturnedValue(ex);
            }
            return rfi;
        }

        /// <summary>
        /// Casting an undefined short to an enum does not throw, and its ToString then gives the
        /// digits, so an unknown action 99 returns "99" rather than "Error(99)".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                DepEnteghalActions dsc = (DepEnteghalActions)action;
                return dsc.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        public string GetPacketActionName(short action)
        {
            try
            {
                return Utilities.GetDisplay((DepEnteghalActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Dispatches on the packet's action code. ReadRequest deserializes the
        /// ReadOperationEventArgs from Args[1] and attaches the connection before raising
        /// OnReadRequest. Other handled actions wrap the packet in event args. Unknown codes are
        /// ignored.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using var monitor = new JaegerMonitor();
            try
            {
                switch ((DepEnteghalActions)pack.PacketActions)
                {
                    case DepEnteghalActions.ReadResponse:
                        ConnectionEventArgs<WebDepEnteghal> srr = new(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnReadResponse, this, srr, connection.cancellationToken);
                        break;
                    case DepEnteghalActions.ReadRequest:
                        ReadOperationEventArgs roe = Json.FromJson<ReadOperationEventArgs>(pack.Args[1]);
                        roe.ConnectionUniqueId = connectionUniqueId;
                        roe.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, roe, connection.cancellationToken);
                        break;
                    case DepEnteghalActions.SaveRequest:
                        List<WebDepEnteghal> t = Json.FromJson<List<WebDepEnteghal>>(pack.PacketContents);
                        await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebDepEnteghal>(pack, connectionUniqueId, connection), connection.cancellationToken);
                        break;
                    case DepEnteghalActions.SaveResponse:
                        SaveResponseEventArgs sr = new(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, sr, connection.cancellationToken);
                        break;
                    default:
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

        /// <summary>
        /// Serializes this object as JSON bytes; properties marked JsonIgnore, such as
        /// DeliveryStatusFa and IsDisposed, are left out.
        /// </summary>
        public byte[] ToBytes()
        {
            using var monitor = new JaegerMonitor();
            try
            {
                return Json.ToBytesJson(this);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Safe to call more than once, since a second call returns at once. Setting the flag
        /// before clearing the events means a later DataReceived throws ObjectDisposedException.
        /// Nulling all four events releases the subscribers' references so they can be collected.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                if (OnReadRequest != null)
                {
                    OnReadRequest = null;
                }
                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }
                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
