/*
 * Holds a header record with identifier, delivery, device and accounting-reference fields, plus a
 * list of detail rows, and acts as the packet receiver for its own packet type. DataReceived casts
 * the incoming action number to PrdAnbarGardaniActions and awaits the OnSaveRequest or
 * OnSaveResponse subscribers. The static Generate methods work in the other direction: they turn
 * item or save-result collections into packets through Utilities.GeneratePackets. Dispose sets
 * IsDisposed and drops both handler lists, after which DataReceived throws
 * ObjectDisposedException. Subscribers must therefore attach before packets arrive and cannot
 * reuse a disposed instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser.EventArgs;
using Serilog;
using PacketParser.Entities.Interfaces.Accounting;
using System.ComponentModel;
using PersianNameAttribute;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebPrdAnbarGardani : Serializable<WebPrdAnbarGardani>, IPrdAnbarGardani, IReceiver
    {
        /// <summary>
        /// Starts with an empty detail list so callers can add rows without a null check; a
        /// deserializer may still replace it with whatever the payload carries.
        /// </summary>
        public WebPrdAnbarGardani()
        {
            DetList = new List<WebPrdAnbarGardaniDet>();
        }

        #region Events
        /// <summary>
        /// Handlers return Task so DataReceived can await them through Utilities.RaiseEvent with
        /// the connection's cancellation token; both events are cleared by Dispose.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebPrdAnbarGardani>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        #endregion

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// The initializer is what makes new instances active; the DefaultValue attribute only
        /// describes that default to serializers and designers and does not set the value itself.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public DateTime DateM { get; set; }
        public string DateSh { get; }
        public DateTime DateSabt { get; set; }
        public int Number { get; set; }
        public int SanadNo { get; set; }
        public SanadSt SanadSt { get; set; }
        public DateTime Date { get; set; }
        public Guid? KasrDebitTafsilGuid { get; set; }
        public Guid KasrDebitMoeinGuid { get; set; }
        public Guid? KasrCreditTafsilGuid { get; set; }
        public Guid KasrCreditMoeinGuid { get; set; }
        public Guid? EzafeDebitTafsilGuid { get; set; }
        public Guid? EzafeCreditTafsilGuid { get; set; }
        public Guid EzafeDebitMoeinGuid { get; set; }
        public Guid EzafeCreditMoeinGuid { get; set; }
        public bool ISRead { get; set; }
        public Guid UserGuid { get; set; }
        public string Description { get; set; }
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
        public string Ip { get; set; }
        public short DepID { get; set; }
        public string SerializedData { get; set; }
        public long HashID { get; set; }
        public short StatusId { get; set; }
        public SanadType Type { get; set; }
        public List<WebPrdAnbarGardaniDet> DetList { get; set; }

        /// <summary>
        /// Set once by Dispose and checked at the top of DataReceived; it is not serialized, so a
        /// copy rebuilt from XML or JSON starts out undisposed.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Excluded from both XML and JSON output, so this value never travels in a serialized
        /// payload.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public decimal KasrSum { get; }
        [XmlIgnore]
        [JsonIgnore]
        public decimal EzafeSum { get; }

        /// <summary>
        /// Only SaveRequest (1) and SaveResponse (2) are dispatched. ReadRequest, ReadResponse,
        /// Reset, Unknown or a number with no member, such as 3, reach the default branch and are
        /// only logged.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var m = new JaegerMonitor();
            try
            {
                switch ((PrdAnbarGardaniActions)pack.PacketActions)
                {
                    case PrdAnbarGardaniActions.SaveRequest:
                        var e1 = new ConnectionEventArgs<WebPrdAnbarGardani>(pack, connectionUniqueId, connection);
                        // The packet, connection id and connection are wrapped together so each
                        // subscriber receives all three in one argument.
                        await Utilities.RaiseEvent(OnSaveRequest, this, e1, connection.cancellationToken);
                        break;
                    case PrdAnbarGardaniActions.SaveResponse:
                        var e2 = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, e2, connection.cancellationToken);
                        break;
                    default:
                        Log.Error($"Unrecognized packetAction for WebPrdAnbarGardani({pack.PacketActions})");
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so the caller sees the connection's shutdown instead of
                // it being swallowed by the general handler below.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including one thrown by a handler, is logged and swallowed,
                // so the caller cannot tell a failed dispatch from a successful one.
                Log.Error(ex, "");
            }
        }

        /// <summary>
        /// Returns the enum member name, e.g. 1 gives "SaveRequest"; a number with no member, such
        /// as 3, comes back as "3" because Enum.ToString falls back to the numeric value.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            return ((PrdAnbarGardaniActions)action).ToString();
        }

        public string GetPacketActionName(short action)
        {
            return Utilities.GetDisplay((PrdAnbarGardaniActions)action);
        }

        #region ClassType

        /// <summary>
        /// Backed by short so the packet's PacketActions value casts straight to it; the numbering
        /// skips 3 and 4, so those values map to no member.
        /// </summary>
        public enum PrdAnbarGardaniActions : short
        {
            [PersianName("نامشخص")]
            Unknown = 0,
            [PersianName("درخواست ذخیره")]
            SaveRequest = 1,
            [PersianName("پاسخ به درخواست ذخیره")] 
            SaveResponse = 2,
            [PersianName("درخواست خواندن")]
            ReadRequest = 5,
            [PersianName("پاسخ به خواندن یا سینک")]
            ReadResponse = 6,
            [PersianName("ریست")]
            Reset = 7
        }

        #endregion

        #region Generate Methods

        /// <summary>
        /// A null or empty collection throws NullReferenceException straight to the caller because
        /// the check sits outside the try. A failure inside GeneratePackets is logged and yields
        /// null instead of packets.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebPrdAnbarGardani> items, bool isSync = false)
        {
            if (items == null || !items.Any()) throw new NullReferenceException();
            using var m = new JaegerMonitor();
            try
            {
                return Utilities.GeneratePackets(items, Entities.PacketType.PrdAnbarGardani, (short)PrdAnbarGardaniActions.ReadResponse, null, isSync, null, 0, true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Builds SaveRequest packets stamped with the caller's packetRefrencedId as TranNo. Null
        /// input returns null, an empty collection is still passed on, and errors are logged and
        /// then rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(
            IEnumerable<WebPrdAnbarGardani> titles,
            Guid packetRefrencedId,
            int partitionId = 0)
        {
            using var m = new JaegerMonitor();
            try
            {
                return titles == null ? null : Utilities.GeneratePackets(titles, Entities.PacketType.PrdAnbarGardani, (short)PrdAnbarGardaniActions.SaveRequest, TranNo: packetRefrencedId, partitionId: partitionId);
            }
            catch(Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps save results as SaveResponse packets of this packet type; null returns null, and
        /// errors are logged and rethrown, unlike GenerateReadResponse, which returns null.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var m = new JaegerMonitor();
            try
            {
                return responses == null ? null : Utilities.GeneratePackets(responses, Entities.PacketType.PrdAnbarGardani,
                    (short)PrdAnbarGardaniActions.SaveResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Funnels into Dispose(true); repeated calls are harmless because the flag check returns
        /// early.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Marks the object disposed first, then detaches every handler of both events so the
        /// publisher no longer keeps subscribers reachable; any exception here is logged rather
        /// than thrown.
        /// </summary>
        public void Dispose(bool disposing)
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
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
