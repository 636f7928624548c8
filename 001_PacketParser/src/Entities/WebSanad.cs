/*
 * Models a record with debit, credit, delivery and device fields and lines in Lst that travels as
 * packets. DataReceived reads a packet's action code, maps it to SanadActions and raises the
 * matching async event with the connection details. The static Generate methods turn lists of
 * records or save results into packets tagged PacketType.Sanad with an action code, so senders and
 * receivers depend on the same enum values. Errors go to WebErrorLog: receiving swallows all but
 * cancellation, while the response generators rethrow.
 */
using PacketParser.Entities.MetaData;
using System;
using PacketParser.Entities.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Linq;
using PacketParser.EventArgs;
using Newtonsoft.Json;
using Serilog.Core;
using PersianNameAttribute;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebSanad : Serializable<WebSanad>, ISanad
    {
        /// <summary>
        /// Each value is sent as the packet action code: Unknown 0, SaveRequest 1, SaveResponse 2,
        /// ReadRequest 5, ReadResponse 6, Reset 7. Codes 3 and 4 have no member and reach the
        /// default branch in DataReceived.
        /// </summary>
        public enum SanadActions : short
        {
            [PersianName("نامشخص")]
            Unknown,
            [PersianName("درخواست ذخیره")]
            SaveRequest,
            [PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse,
            [PersianName("درخواست خواندن")]
            ReadRequest = 5,
            [PersianName("سینک")]
            ReadResponse,
            [PersianName("ریست")]
            Reset = 7,
        }

        /// <summary>
        /// Each new instance gets a fresh random Guid unless a caller or deserializer overwrites
        /// it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public int Id { get; set; }

        public DateTime DateM { get; set; }

        public ENSource Source { get; set; }
        /// <summary>
        /// Computed from DateM on every read and has no setter, so it changes only when DateM does.
        /// </summary>
        public string DateSh { get => Calendar.MiladiToCalture(DateM); }
        public string Description { get; set; }

        /// <summary>
        /// Backing store for GetSanadNo and SetSanadNo only. It is separate from the SanadNo
        /// property, so setting one leaves the other unchanged.
        /// </summary>
        private int sanadNo;
        public int GetSanadNo() => sanadNo;
        public void SetSanadNo(int value) => sanadNo = value;

        public string Ip { get; set; }
        public int ReferencedId { get; set; }

        public DateTime? DeliveryDate { get; set; }

        public int SanadNo { get; set; }

        public int DeliveryId { get; set; }

        public short UserId { get; set; }

        public List<WebSanad_Det> Lst { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public SanadType SanadType { get; set; }

        public Guid UserGuid { get; set; }

        public DateTime Modified { get; set; }

        public bool IsTemp { get; set; }

        public decimal Debit { get; set; }

        public decimal Credit { get; set; }

        public EntityChangeSt ChangeStatus { get; set; }

        public short IdUser { get; set; }

        public DateTime DateSabt { get; set; }

        public bool? DeliveryStatus { get; set; } = null;

        public string DeliveryMessage { get; set; }

        public string DeliveryShortMessage { get; set; }

        public string HostRefrenced { get; set; }

        public string LkSerial { get; set; }

        public string HddSerial { get; set; }

        public string CpuSerial { get; set; }

        public string AndroidIme { get; set; }

        public SanadSt SanadSt { get; set; }

        /// <summary>
        /// Derived from SanadSt each time it is read.
        /// </summary>
        public string SanadStName => this.SanadSt.GetDisplay();

        public int TafsilId { get; set; }

        public Guid TafsilGuid { get; set; }

        public PaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// DefaultValue only records the default for tools such as serializers; the initializer is
        /// what makes new instances start as true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public short StatusId { get; set; }

        public MetaData.SanadMetaData MetaData { get; set; }

        /// <summary>
        /// Handlers return Task and are invoked through Utilities.RaiseEvent with the connection's
        /// cancellation token.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebSanad>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, ReadOperationEventArgs, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebSanad>, Task> OnReadResponse;

        /// <summary>
        /// Dispatches one received packet to the event that matches its action code. Calling it
        /// after disposal throws ObjectDisposedException before any work is done.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            if(this.IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using(var j=new JaegerMonitor(nameof(DataReceived)))
            {
                try
                {
                    // Example: PacketActions 5 selects ReadRequest, while 3 casts to an undefined
                    // value and falls to default, so no event is raised.
                    switch ((SanadActions)pack.PacketActions)
                    {
                        case SanadActions.ReadResponse:
                            await Utilities.RaiseEvent(OnReadResponse, this, new ConnectionEventArgs<WebSanad>(pack, ConnectionUniqueId, Connection), Connection.cancellationToken);
                            break;
                        case SanadActions.ReadRequest:
                            // The read parameters come from the second packet argument as JSON.
                            // The connection id and connection are set on the deserialized object
                            // before raising, so handlers receive them together with the
                            // parameters.
                            var readOpArgs = pack.Args[1].FromJson<ReadOperationEventArgs>();
                            readOpArgs.ConnectionUniqueId = ConnectionUniqueId;
                            readOpArgs.Connection = Connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, readOpArgs, Connection.cancellationToken);
                            break;
                        case SanadActions.SaveRequest:
                            var lst = pack.PacketContents.FromJson<List<WebSanad>>(true);
                            await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebSanad>(pack, ConnectionUniqueId, Connection), Connection.cancellationToken);
                            break;
                        case SanadActions.SaveResponse:
                            var saveResponseArgs = new SaveResponseEventArgs(pack, ConnectionUniqueId, Connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, saveResponseArgs, Connection.cancellationToken);
                            break;
                        case SanadActions.Reset:
                        case SanadActions.Unknown:
                        default:
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation propagates to the caller. Any other exception is logged and
                    // swallowed, so the caller sees no error.
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance
                        .StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Returns the display text for an action code, or "Error(n)" such as Error(9) if the
        /// lookup throws.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((SanadActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance
                    .StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }
        /// <summary>
        /// Returns the enum member name, so 6 gives "ReadResponse". An undefined code such as 3
        /// gives "3", because casting to an enum does not throw.
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                SanadActions SanadActions = (SanadActions)action;
                return SanadActions.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance
                    .StartLog(ex);
                return string.Format("Error({0})", action);
            }
        }

        /// <summary>
        /// Builds read-response packets with action code 6. Null or empty input throws
        /// NullReferenceException before monitoring starts, and generation errors are logged and
        /// then rethrown.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebSanad> items,bool isSync=false)
        {
            if (items == null || items.Any() == false)
                throw new NullReferenceException();
            using(var j=new JaegerMonitor(nameof(GenerateReadResponse)))
            {
                try
                {
                    return items?.GeneratePackets(PacketType.Sanad, (short)SanadActions.ReadResponse, isSync:isSync);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance
                    .StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds uncompressed save-response packets with action code 2. Unlike
        /// GenerateReadResponse, the empty check is inside the try, so an empty list is logged
        /// before the exception is rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> lst)
        {
            using(var j=new JaegerMonitor(nameof(GenerateSaveResponse)))
            {
                try
                {
                    if (lst == null || (lst != null && lst.Count() == 0))
                        throw new NullReferenceException();
                    return lst?.GeneratePackets(PacketType.Sanad, (short)SanadActions.SaveResponse,compressResult:false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance
                        .StartLog(ex);
                    throw ;
                }
            }
        }

        /// <summary>
        /// Builds save-request packets with action code 1 that carry packetRefrencedId and
        /// partitionId. Null input returns null instead of throwing, and an empty sequence is
        /// passed straight to GeneratePackets.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebSanad> items,Guid packetRefrencedId,int partitionId= 0)
        {
            if (items == null)
                return null;
            return items?.GeneratePackets(PacketType.Sanad, (short)PacketParser.Entities.WebSanad.SanadActions.SaveRequest, null,false,packetRefrencedId, partitionId,false);
        }
        
    }
}
