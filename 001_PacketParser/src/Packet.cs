/*
 * Defines the packet exchanged over connections and the static entry points that turn received
 * bytes into packets and hand them to per-type receivers. GetPacket deserializes JSON bytes,
 * ParsePacket(byte[]) validates the result and times the work, and ParsePacket(Packet) switches on
 * PacketType to a receiver held on the WebContextHolder, then disposes the packet. A Packet
 * instance can itself be such a receiver: its DataReceived raises OnResponse in the background for
 * reply packets, which GenerateDeliveryResponse builds. The two name lookups map a type and action
 * to text by asking a new instance of the matching handler class. One static ExpiredPacketLogger
 * is shared by every parse, and the parse entry points log failures through WebErrorLog rather
 * than throw them.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.LogPacket;
using Serilog;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;

namespace PacketParser
{
    /// <summary>
    /// The serialization base class supplies ToString and disposal. IReceiver lets an instance be
    /// registered as context.Packet, so packets whose type is Packet are routed back into
    /// DataReceived on that instance.
    /// </summary>
    public class Packet : PacketParser.Entities.Serializable<Packet>, IDisposable, INpDisposable, IReceiver
    {
        /// <summary>
        /// Set by Dispose(bool) before any cleanup, so a second Dispose call returns at once.
        /// IsDisposed also reports the base class's own flag.
        /// </summary>
        private bool _isDisposed = false;
        /// <summary>
        /// Backing field for PacketContents. Dispose sets it to null, so code that keeps a packet
        /// after ParsePacket has disposed it sees null contents.
        /// </summary>
        private byte[] _packetContents;
        /// <summary>
        /// Released and set to null by Dispose(bool). The constructor and parse methods use their
        /// own local monitors instead.
        /// </summary>
        private JaegerMonitor _monitor;

        /// <summary>
        /// Shared by every packet in the process. ParsePacket(Packet) registers each dispatched
        /// packet here. The delay is 5 * 60 * 1000 = 300000 ms, which equals the five-minute limit
        /// used by ParsePacket(byte[]).
        /// </summary>
        public static ExpiredPacketLogger _logger = new ExpiredPacketLogger(delay:  5 * 60 * 1000);

        /// <summary>
        /// Actions valid for packets whose PacketType is Packet. DataReceived acts only on
        /// Response. Both name lookups reject Unknown (0) and any value other than 1.
        /// </summary>
        private enum PacketAction
        {
            Unknown = 0,
            Response = 1,
        }


        /// <summary>
        /// Copied unchanged into the log packet built by GenerateLogPacket. It is otherwise unused
        /// by parsing.
        /// </summary>
        public string ExteraDataForDebug { get; set; }
        public int PartitionId { get; set; }
        /// <summary>
        /// Raised only from DataReceived, on a background task, when a Response packet arrives.
        /// Dispose removes every subscriber by setting the event to null.
        /// </summary>
        public event Func<object, BaseEventArgs, Task> OnResponse;

        /// <summary>
        /// Selects both the receiver chosen in ParsePacket(Packet) and the handler class used by
        /// the name lookups. It also makes DeliveryRequested read false when set to Packet.
        /// </summary>
        public PacketParser.Entities.PacketType PacketType { get; set; }
        public byte[] PacketContents { get => _packetContents; set => _packetContents = value; }
        /// <summary>
        /// Zero-based part index. With the defaults, Part 0 and TotalParts 1 describe a packet sent
        /// in one piece. UniqueKey appends Part to the reference id.
        /// </summary>
        public short Part { get; set; }
        private Guid _packetReferenceId = Guid.Empty;
        /// <summary>
        /// Reading never returns Guid.Empty. An empty value, including the constructor's default
        /// argument, is replaced by a new Guid on first read, so assigning Guid.Empty makes the
        /// next read produce a fresh id.
        /// </summary>
        public Guid PacketReferenceId { get { if (_packetReferenceId == Guid.Empty) { _packetReferenceId = Guid.NewGuid(); } return _packetReferenceId; } set => _packetReferenceId = value; }
        private Guid packetUniqueId = Guid.NewGuid();
        /// <summary>
        /// Starts as a new Guid for each instance. It also regenerates itself if someone assigns
        /// Guid.Empty.
        /// </summary>
        public Guid PacketUniqueId { get { if (packetUniqueId == Guid.Empty) { packetUniqueId = Guid.NewGuid(); } return packetUniqueId; } set => packetUniqueId = value; }
        public short TotalParts { get; set; } = 1;
        /// <summary>
        /// The meaning depends on PacketType. The same number names different operations under
        /// different types, which is why both name lookups take the type and the action together.
        /// </summary>
        public short PacketActions { get; set; }
        /// <summary>
        /// Only reported in the completion log written by the finally block of ParsePacket(Packet).
        /// </summary>
        public bool IsSynced { get; set; }
        /// <summary>
        /// The private three-argument constructor parses Args[0] as the action, so that path needs
        /// at least one numeric element.
        /// </summary>
        public string[] Args { get; set; }
        private bool _deliveryRequested = true;

        [DefaultValue(true)]
        public bool DeliveryRequested
        {
            get
            {
                // Packets of type Packet are delivery replies. They never ask for delivery,
                // whatever was stored in _deliveryRequested.
                if (this.PacketType == Entities.PacketType.Packet)
                    return false;
                else
                    return _deliveryRequested;
            }
            // The setter always stores the value, even for Packet-type packets. A later change of
            // PacketType back to another type exposes it again.
            set => _deliveryRequested = value;
        }
        /// <summary>
        /// Lets a serializer create an empty instance. TotalParts then starts at 1, PacketUniqueId
        /// holds a fresh Guid, and DeliveryRequested starts true.
        /// </summary>
        public Packet()
        {
        }
        /// <summary>
        /// Takes the action from args[0] with short.Parse. A null or empty args array, non-numeric
        /// text, or a value above 32767 throws before the main constructor runs. The reference id
        /// is always a new Guid.
        /// </summary>
        Packet(PacketParser.Entities.PacketType packetType, byte[] packetContents, string[] args) : this(packetType, short.Parse(args[0]), packetContents, args, 0, 1, Guid.NewGuid())
        {
        }
        /// <summary>
        /// Plain assignment of every field. The default packetReferenceId is Guid.Empty, so the
        /// PacketReferenceId getter generates an id lazily unless the caller supplies one.
        /// </summary>
        public Packet(PacketParser.Entities.PacketType packetType, short packetActions, byte[] packetContents = null, string[] args = null, short part = 0, short totalParts = 1, Guid packetReferenceId = default, bool isSynced = false, int partitionId = default, string extraDataForDebug = "",int lifespanLimit = 5 * 60 * 1000)
        {
            using JaegerMonitor monitor = new JaegerMonitor(".ctor");
            // An exception during these assignments is logged and swallowed. The object is then
            // returned with only the fields assigned before the failure.
            try
            {
                PacketType = packetType;
                PacketContents = packetContents;
                Args = args;
                Part = part;
                // Assigning the default Guid.Empty here does not fix the id. The getter replaces
                // it with a new Guid on first read.
                PacketReferenceId = packetReferenceId;
                TotalParts = totalParts;
                PacketActions = packetActions;
                IsSynced = isSynced;
                PartitionId = partitionId;
                ExteraDataForDebug = extraDataForDebug;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Returns null when deserialization throws, after logging the exception and its message
        /// into sb. Both parse entry points check for null after this call.
        /// </summary>
        public static Packet GetPacket(byte[] bytes, StringBuilder sb)
        {
            using JaegerMonitor monitor = new JaegerMonitor("GetPacket");
            try
            {
                sb.AppendLine("GetPacket...");
                // The null-conditional writes an empty length when bytes is null. Deserialization
                // is still attempted after that.
                sb.AppendLine(string.Format("DataLen:{0}", bytes?.Length));
                return Json.FromJson<Packet>(bytes);
                
            }
            catch (Exception ex)
            {
                sb.AppendLine("❌Exception:" + ex.Message);
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }


        /// <summary>
        /// True when either this class or the base class has been disposed. DataReceived checks it
        /// before doing any work.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsDisposed => _isDisposed || base.IsDisposed;


        /// <summary>
        /// Ignored by both XML and JSON serialization, so it never travels with the packet. Null
        /// means no result has been recorded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool? SendResult { get; set; }


        /// <summary>
        /// Entry point for raw received bytes. Failures are reported through the returned wrapper
        /// instead of thrown. Cancellation of the wait on dispatch ends quietly and returns ret as
        /// built so far.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<Packet>> ParsePacket(WebContextHolder context, byte[] bytes, string ConnectionUniqueId, ConnectionData connection, StringBuilder sb)
        {
            // Collects errors or the parsed packet. Each early return below hands it back with one
            // error added.
            var ret = new ReturnedSaveFuncInfoWithValue<Packet>();
            var sw = Stopwatch.StartNew();
            try
            {
                sb.AppendLine("ParsePacketFromBytes...");
                // Rejects null and zero-length input before deserialization, with a warning in the
                // log and a general error in ret.
                if (bytes == null || bytes.Length == 0)
                {
                    Log.Warning("Received empty packet");
                    return ret.AddError(Entities.EnSystem.GeneralError,"bytes is empty!!"); 
                }

                // Null here means the JSON could not be read. That case is handled after the
                // validity check below.
                var packet = GetPacket(bytes, sb);
                // A Packet-type packet with action 0 (Unknown) is invalid. The exception is caught
                // below, so ret gets the error, sb gets the message, and ret.value stays unset.
                if (packet != null && packet.PacketType == PacketParser.Entities.PacketType.Packet && packet.PacketActions == 0)
                {
                    throw new Exception($"Data is invalid packet.PacketType:{packet.PacketType}//packet.PacketActions:{packet.PacketActions}");
                }

                if (packet == null)
                    return ret.AddError(Entities.EnSystem.GeneralError,"packet is null!!");

                // Checked once, after deserialization and before dispatch. A cancelled connection
                // gets a token-cancelled error and no handler runs.
                if (connection.cancellationToken.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                
                // Calls the Packet overload, which dispatches and then disposes the packet when
                // the handler returns without an exception. ret.value is therefore normally a
                // disposed packet whose contents and Args are null.
                await ParsePacket(context, packet, ConnectionUniqueId, connection, sb);
                ret.value = packet;

                // 60 * 1000 = 60000 ms, multiplied by 5 gives 300000 ms, a five-minute limit.
                int wait = 60 * 1000;
                wait = wait * 5;
                // The check runs only after processing ends, so slow work is never interrupted.
                // For example, 310000 ms elapsed throws a message with the elapsed time, type and
                // action names, which the catch below records even though ret.value is already
                // set.
                if (sw.ElapsedMilliseconds > wait)
                    throw new Exception(
                        "زمان پردازش بسته " + $"{sw.ElapsedMilliseconds}(ms)\r\n" +
                        $"PacketType:{packet.PacketType}({Utilities.GetDisplay(packet.PacketType)})\r\n" +
                        $"PacketAction:{packet.PacketActions}({packet.GetPacketActionName()})\r\n" + "بیش از حد مجاز شده است.");
                
            }
            catch (OperationCanceledException ex)
            {
            }
            catch (Exception ex)
            {
                // Any failure, including the invalid-action and time-limit exceptions above, lands
                // here. It is written to sb, added to ret and logged.
                sb.AppendLine("❌Exception:" + ex.Message);
                ret.AddReturnedValue(ex);
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }

        /// <summary>
        /// Dispatches an already deserialized packet to the receiver for its PacketType and awaits
        /// it. Errors are logged, not thrown, and the finally block always writes a completion
        /// line.
        /// </summary>
        public static async Task ParsePacket(WebContextHolder context, Packet packet, string ConnectionUniqueId, ConnectionData connection, StringBuilder sb)
        {
            // Set inside each case before the handler call and written into the error log by the
            // catch, so a logged failure shows which branch was running.
            int line=0;
            using JaegerMonitor monitor = new JaegerMonitor("ParsePacket");
            try
            {

                sb.AppendLine("ParsePacket2....");
                // The null-conditionals keep this trace from throwing, but the next statement
                // calls methods on packet directly. A null packet therefore throws and reaches the
                // catch below.
                sb.AppendLine($"PacketType:{packet?.PacketType}" + "\r\n" +
                              $"PacketAction:{packet?.PacketActions}");

                // Registers the packet with the shared logger before dispatch. The tag is the
                // action's display name and enum name joined by "-".
                _logger.GetOrAdd(packet, null, true, packet.GetPacketActionName() + "-" + packet.GetPacketActionEnumName());

                // Types that only the name lookups know, such as Barcode, Script or Notification,
                // have no case here and fall to the default warning.
                switch (packet.PacketType)
                {
                    //سایر بسته ها
                    case Entities.PacketType.Login:
                        line = 1;
                        Log.Information("login packet received. Type:{@packet_type}", packet.PacketType);
                        // Only the login receiver also takes the context holder.
                        await context.LoginExtention.DataReceived(packet, context, ConnectionUniqueId, connection);
                        break;
                    case Entities.PacketType.Reception:
                        line = 2;
                        await context.WebReception.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Pardakht:
                        line = 3;
                        await context.WebPardakht.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.PishFactor:
                        line = 4;
                        await context.WebOrder.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Product:
                        line = 5;
                        await context.WebProduct.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.ProductGroup:
                        line = 6;
                        await context.WebPrdGroup.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.ErrorHandleSum:
                        line = 7;
                        await context.WebErrorLogSum.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.File:
                        line = 8;
                        await context.WebFileInfo.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Customer:
                        line = 8;
                        await context.WebCus.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.CustomerGroup:
                        line = 9;
                        await context.WebCusGroup.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.CustomerTitle:
                        line = 10;
                        await context.WebCusTitle.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.CustomerAddress:
                        await context.WebCustomerAddress.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.HesabTree:
                        line = 11;
                        await context.WebHesabTree.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Depot:
                        line = 12;
                        await context.WebDepot.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.GPS:
                        line = 13;
                        await context.WebGPS.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.ApplicationSetting:
                        await context.WebApplicationSetting.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.ProductVahed:
                        line = 14;
                        await context.WebPrdVahed.DataReceived(packet, ConnectionUniqueId, connection); break;
                    // Sync packets also stamp the current time into sb before dispatch.
                    case Entities.PacketType.Sync:
                        line = 15;
                        sb.AppendLine($"Time than PacketParsed:{DateTime.Now}");
                        await context.Sync.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Delivery:
                        line = 16;
                        await context.WebDelivery.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.News:
                        line = 17;
                        await context.WebNews.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.HyperLink:
                        line = 18;
                        await context.WebHyperLink.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.UserAcc:
                        line = 19;
                        await context.WebUserAcc.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.TelegramMessage:
                        line = 20;
                        await context.WebTelegramMessage.DataReceived(packet, ConnectionUniqueId,  connection); break;
                    case Entities.PacketType.ContactUs:
                        line = 21;
                        await context.WebContactUs.DataReceived(packet, ConnectionUniqueId, connection); break;
                    // Packet-type packets are delivery replies. context.Packet is a Packet
                    // instance, whose DataReceived below raises OnResponse.
                    case Entities.PacketType.Packet:
                        line = 22;
                        await context.Packet.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.ExecuteQuery:
                        line = 23;
                        await context.WebExecuteQuery.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Ticket:
                        line = 24;
                        await context.WebTicket.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.TicketDet:
                        line = 25;
                        await context.WebTicketDet.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.TicketPart:
                        line = 26;
                        await context.WebTicketPart.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Desc:
                        line = 27;
                        await context.WebDesc.DataReceived(packet,ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Visit:
                        line = 28;
                        await context.WebVisit.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.AghsatShakhsi:
                        line = 29;
                        await context.WebAghsatShakhsi.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.AghsatAshkhas:
                        await context.WebAghsatAshkhas.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.ViewCheckM:
                        line = 30;
                        await context.WebViewCheckM.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.ViewCheckSh:
                        line = 31;
                        await context.WebViewCheckSh.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.TafsilGroup:
                        line = 32;
                        await context.WebTafsilGroup.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.CallingLog:
                        line = 33;
                        await context.WebCallingLog.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Modem:
                        line = 34;
                        
                        // The modem receiver is told explicitly that this packet did not arrive
                        // through the TCP path.
                        await context.WebModem.DataReceived(packet, ConnectionUniqueId, connection, isTcp: false); break;
                    case Entities.PacketType.LastPrice:
                        line = 35;
                        await context.WebLastPrice.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.AttendanceLogOnPersonel:
                        line = 35;
                        await (context.WebAttendanceLogOnPerson).DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Kol:
                        line = 36;
                        await (context.WebKol).DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Moein:
                        line = 37;
                        await (context.WebMoein).DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Tafsil:
                        line = 38;
                        await context.WebTafsil.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.WebProductAttribute:
                        line = 38;
                        await context.WebProductAttribute.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.UserLog:
                        line = 38;
                        await context.WebUserLog.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.LkInfo:
                        line = 38;
                        await context.WebLkInfo.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.CheckMOperation:
                        line = 38;
                        await context.WebChequeMOperation.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.CheckShOperation:
                        line = 38;
                        await context.WebChequeShOperation.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Sanad:
                        line = 38;
                        await context.WebSanad.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.PrdAnbarGardani:
                        line = 380;
                        await context.WebPrdAnbarGardani.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.PrdSerial:
                        line = 380;
                        await context.WebPrdSerial.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.IntroductionMethod:
                        await context.WebIntroductionMethod.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.EntitySync:
                        await context.WebEntitySync.DataReceived(packet, ConnectionUniqueId, connection); break;

                    case Entities.PacketType.Account:
                        line = 37;
                        await context.WebAccount.DataReceived(packet, ConnectionUniqueId, connection); break;

                    
                    case Entities.PacketType.CustomerRole:
                        await context.CustomerRole.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.Note:
                        await context.Note.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.TaxLogin:
                        await context.TaxLogin.DataReceived(packet, ConnectionUniqueId, connection); break;
                    // Tax send and tax tracking packets share the order receiver with PishFactor.
                    // WebOrder must tell them apart by PacketType.
                    case Entities.PacketType.TaxSendOrder:
                        await context.WebOrder.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.TaxTrackingOrder:
                        await context.WebOrder.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.AttPersonLeave:
                        await context.AttPersonLeave.DataReceived(packet, ConnectionUniqueId, connection); break;
                    case Entities.PacketType.DiscountCoupon:
                        await context.DiscoupntCoupon.DataReceived(packet, ConnectionUniqueId, connection); break;

                    // Unknown types are logged with the whole packet and not dispatched. The
                    // packet is still disposed after the switch.
                    default:
                        {
                            line = 39;
                            Log.Warning("UnRecognized Data Recived: {@packet}", packet);
                        }
                        break;
                }
                // Runs only when the handler returns normally. Receivers that keep the packet
                // after their awaited call see null contents and Args afterwards. After an
                // exception the packet is left undisposed.
                packet?.Dispose();
            }
            catch (OperationCanceledException ex)
            {

            }
            catch (Exception ex)
            {
                // The message carries the branch marker and whether context.WebModem is null,
                // which helps trace failures in the modem branch.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"The Error Line IS : {line}//line=34 is modem Packet//context.WebModem is null:{context?.WebModem == null}");
            }
            finally
            {
                
                // Runs on success, failure and cancellation alike, logging the action name,
                // number, type and sync flag of the dispatched packet.
                if (packet!=null) {
                    Serilog.Log.Information($"PacketParsed action:{packet.GetPacketActionName()}({packet.PacketActions})/PacketType:{packet.PacketType}/IsSync:{packet.IsSynced}");
                }
                else
                {
                    Serilog.Log.Information("PacketParsed Null!!!",packet?.PacketType);
                }
            }
        }

        public PacketParser.LogPacket.WebLogPacket GenerateLogPacket(int DepId, long HashId, WebContextHolder context, string ConnectionUniqueId)
        {
            // Builds a log record stamped with the local time. PacketLengh comes from serializing
            // the whole packet again, so a serialization failure is logged and rethrown by ToBytes
            // to the caller.
            return new PacketParser.LogPacket.WebLogPacket()
            {
                ConnectionUniqueId = ConnectionUniqueId,
                Date = DateTime.Now,
                DepId = DepId,
                HashId = HashId,
                PacketType = (short)PacketType,
                PacketAction = PacketActions,
                PacketRefrenced = PacketReferenceId.ToString(),
                Context = context,
                PacketLengh = ToBytes().Length,
                ExteraDataForDebug = this.ExteraDataForDebug
            };
        }

        public Packet GenerateDeliveryResponse()
        {
            // The reply has type Packet and action 1 (Response), and copies Part, TotalParts and
            // the reference id so the sender can match it. Its DeliveryRequested reads false, so
            // the reply does not ask for a delivery of its own.
            return new Packet(Entities.PacketType.Packet, 1, null, null, Part, TotalParts, PacketReferenceId);
        }


        /// <summary>
        /// Narrow entry point for connections that accept only login. Any packet of another type is
        /// read, traced into sb and then dropped without a receiver or warning.
        /// </summary>
        public static async Task ParseLoginPacket(WebContextHolder context, byte[] bytes, string ConnectionUniqueId, ConnectionData connection, StringBuilder sb)
        {

            using JaegerMonitor monitor = new JaegerMonitor("ParseLoginPacket");
            try
            {

                sb.AppendLine("ParseLoginPacket....");
                // Empty input returns silently, with no trace in sb and no log entry.
                if (bytes == null || bytes.Length == 0)
                    return;
                Packet temp = Packet.GetPacket(bytes, sb);
                if (temp == null)
                {
                    sb.AppendLine("packet is null!!");

                    return;
                }
                sb.AppendLine($"type:{temp.PacketType}" + "\r\n" +
                              $"Action:{temp.PacketActions}");
                // Unlike ParsePacket, this path skips the shared logger and the time limit.
                if (temp.PacketType == PacketParser.Entities.PacketType.Login)
                {
                    await context.LoginExtention.DataReceived(temp, context, ConnectionUniqueId, connection);
                }
                // Disposed whether or not it was a login packet, but only when no exception
                // occurred in the login handler.
                temp.Dispose();
                // Clears only the local parameter. The caller's array is unaffected.
                bytes = null;
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Serializes the packet to JSON bytes. A failure is logged and then rethrown, so callers
        /// such as GenerateLogPacket and PacketTextForDisplay fail too.
        /// </summary>
        public byte[] ToBytes(ENCompressedMode CompressMode = ENCompressedMode.None)
        {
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
        /// تنظیمات بسته ها
        /// </summary>
        public static void Initialize(object errorLogSum, object errorLog)
        {

            using JaegerMonitor monitor = new JaegerMonitor("Initialize");
        }

        /// <summary>
        /// متن بسته جهت نمایش
        /// </summary>
        /// <returns>متن بسته</returns>
        public string PacketTextForDisplay()
        {
            // Cut to the first 300 characters. A 1200-character text keeps characters 0 to 299,
            // and shorter text is used as it is.
            var str = ToString(false);
            if (str.Length > 300)
            {
                str = str.Substring(0, 300);
            }

            // The size is the full serialized length from ToBytes, not the length of the truncated
            // text.
            return $"{DateTime.Now}>sent Size:{ToBytes().Length} type:{PacketType.ToString()} PacketContent:" + str;
        }


        /// <summary>
        /// Forwards to the overload, which guards against repeated calls.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Safe to call many times. Cleanup failures are logged and swallowed, so Dispose never
        /// throws.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)
                    return;
                
                    // Set before cleanup, so any call made during cleanup returns early.
                    _isDisposed = true;
                    _monitor?.Dispose();
                    _monitor = null;
                
                    // Dropping all subscribers releases the objects they refer to, and stops a
                    // later DataReceived from raising anything.
                    if ((OnResponse) != null)
                    OnResponse = null;
                
                _packetContents = null;
                Args = null;
                // Runs last, after this class has cleared its own fields.
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }



        /// <summary>
        /// Receiver path for Packet-type packets. It returns a completed task at once; the
        /// OnResponse handlers run on a separate task that the caller cannot await.
        /// </summary>
        public Task DataReceived(Packet pack, string ConnectionUniqueId,ConnectionData connection)
        {
            // A disposed receiver refuses packets. This exception is thrown before the try block,
            // so it reaches the caller.
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using JaegerMonitor monitor = new JaegerMonitor("DataReceived_" + (pack?.PacketType.ToString() ?? "Null"));
            try
            {
                // Without a connection there is no cancellation token to pass, so the packet is
                // ignored.
                if (connection == null)
                    return Task.CompletedTask;

                // Only action 1 (Response) raises the event. A null pack throws here and is logged
                // by the generic catch.
                if (pack.PacketActions == (short)PacketAction.Response)
                {
                    // Fire-and-forget. The monitor above is disposed when this method returns,
                    // before the handlers finish.
                    _ = Task.Run(async () =>
                      {

                          try
                          {
                              // The event arguments carry the reply's reference id, part numbers
                              // and connection id, so subscribers can match it to the packet they
                              // sent. The connection's token lets the raise be cancelled.
                              await Utilities.RaiseEvent(OnResponse, this, new BaseEventArgs { PacketReferenceId = pack.PacketReferenceId, Part = pack.Part, TotalParts = pack.TotalParts,ConnectionUniqueId=ConnectionUniqueId }, connection.cancellationToken, 60);
                          }
                          catch (OperationCanceledException ex)
                          {
                          }
                          catch (Exception ex)
                          {
                              // Handler failures are logged here because no caller observes the
                              // background task.
                              Log.Error(ex, "");
                          }
                      });

                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation inside the synchronous part is passed on to the caller. Other
                // errors are logged and a completed task is returned.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// The instance overloads pass this packet's PacketType to the static lookups, with either
        /// the given action or PacketActions.
        /// </summary>
        public string GetPacketActionName(short action)
        {
            return GetPacketActionName(PacketType, action);
        }

        public string GetPacketActionEnumName()
        {
            return GetPacketActionEnumName(PacketType, PacketActions);
        }

        public string GetPacketActionName()
        {
            return GetPacketActionName(PacketType, PacketActions);

        }
        public string GetPacketActionEnumName(short action)
        {
            return GetPacketActionEnumName(PacketType, action);

        }
        /// <summary>
        /// Returns the identifier-style name of the action. Every failure, including an unknown
        /// type, is logged and becomes "Error(n)". For example, type Packet with action 5 throws
        /// ArgumentOutOfRangeException and returns "Error(5)".
        /// </summary>
        public static string GetPacketActionEnumName(Entities.PacketType type, short action)
        {
            try
            {
                switch (type)
                {
                    case PacketParser.Entities.PacketType.Packet:
                        // Only 1 is valid for Packet-type packets. Action 0 and every other value
                        // throw and end as "Error(n)".
                        if (action == 0) throw new Exception($"action zero is not valid. action:{action}");
                        if (action == 1) return ((Packet.PacketAction)action).ToString();
                        else throw new ArgumentOutOfRangeException();
                    case PacketParser.Entities.PacketType.Login:
                        // Each lookup creates a new handler instance only to ask it for a name.
                        // Its constructor therefore runs on every call, including the call made in
                        // ParsePacket for every dispatched packet.
                        return new LoginExtention().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Product:
                        return new WebProduct().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Customer:
                        return new WebCus().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.PishFactor:
                        return new WebOrder().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Reception:
                        return new WebReception().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Pardakht:
                        return new WebPardakht().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.ErrorHandleSum:
                        return new WebErrorLogSum().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.File:
                        return new WebFileInfo().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.ProductGroup:
                        return new WebPrdGroup().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.CustomerGroup:
                        return new WebCusGroup().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.CustomerTitle:
                        return new WebCusTitle().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.HesabTree:
                        return new WebHesabTree().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Depot:
                        return new WebDepot().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.GPS:
                        return new WebGPS().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.PrdAnbarRelation:
                        return new WebPrdAnbarRelation().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.ApplicationSetting:
                        return new WebApplicationSetting().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.ProductVahed:
                        return new WebPrdVahed().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Sync:
                        return new Sync().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.ContactUs:
                        return new WebContactUs().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.News:
                        return new WebNews().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.GardeshTafsili:
                        return new WebGardeshTafsili().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.HyperLink:
                        return new WebHyperLink().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Notification:
                        return new WebNotification().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Send2Friend:
                        return new WebSend2Friend().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.UserAcc:
                        return new WebUserAcc().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.GardeshHesab:
                        return new WebGardeshHesab().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Delivery:
                        return new WebDelivery().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.TelegramMessage:
                        return new WebTelegramMessage().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Script:
                        return new WebScript().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Barcode:
                        return new WebBarcode().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.CustomerAddress:
                        return new WebCustomerAddress().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.ExecuteQuery:
                        return new WebExecuteQuery().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Ticket:
                        return new WebTicket().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.TicketDet:
                        return new WebTicketDet().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.TicketPart:
                        return new WebTicketPart().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Desc:
                        return new WebDesc().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.AttendanceLogOnPersonel:
                        return new Entities.Attendance.WebAttendanceLogOnPerson().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Visit:
                        return new WebVisit().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.AghsatAshkhas:
                        return new WebAghsatAshkhas().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.AghsatShakhsi:
                        return new WebAghsatShakhsi().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Modem:
                        return new Entities.CRM.WebModem().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.ViewCheckM:
                        return new WebViewCheckM().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.ViewCheckSh:
                        return new WebViewCheckSh().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.TafsilGroup:
                        return new WebTafsilGroup().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.CallingLog:
                        return new WebCallingLog().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.LastPrice:
                        return new WebLastPrice().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.AttendanceLogOnAdmin:
                        return new Entities.Attendance.WebAttendanceLogOnAdmin().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.AttendanceLogOnAlarm:
                        return new Entities.Attendance.WebAttendanceLogOnAlarm().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Kol:
                        return new WebKol().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Moein:
                        return new WebMoein().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.Tafsil:
                        return new WebTafsil().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.WebProductAttribute:
                        return new WebProductAttribute().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.UserLog:
                        return new WebCashierLog().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.LkInfo:
                        return new Entities.Department.WebLkInfo().GetPacketActionEnumName(action);
                    case PacketParser.Entities.PacketType.CheckMOperation:
                        // From here through AttPersonLeave the handlers are asked for
                        // GetPacketActionName, so for those types both lookups return the same
                        // text.
                        return new WebChequeMOperation().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.CheckShOperation:
                        return new WebChequeShOperation().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Sanad:
                        return new WebSanad().GetPacketActionName(action);

                    case PacketParser.Entities.PacketType.PrdAnbarGardani:
                        return new WebPrdAnbarGardani().GetPacketActionName(action);

                    case PacketParser.Entities.PacketType.PrdSerial:
                        return new WebPrdSerial().GetPacketActionName(action);

                    case Entities.PacketType.IntroductionMethod:
                        return new Entities.WebIntroductionMethod().GetPacketActionName(action);

                    case Entities.PacketType.EntitySync:
                        return new Entities.WebEntitySync().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Account:
                        return new Entities.WebAccount().GetPacketActionName(action);

                    case PacketParser.Entities.PacketType.CustomerRole:
                        return new Entities.WordPress.WebCustomerRole().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Note:
                        return new WebNote().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TaxLogin:
                        return new WebTaxLogin().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TaxSendOrder:
                        return new WebOrder().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TaxTrackingOrder:
                        return new WebOrder().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.AttPersonLeave:
                        return new Entities.Attendance.WebAttPersonLeave().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.DiscountCoupon:
                        // The discount coupon handler class is named WebDiscountCoupon here, while
                        // dispatch uses context.DiscoupntCoupon.
                        return new WebDiscountCoupon().GetPacketActionEnumName(action);

                    // Types with no case here, such as none or DepEnteghal, are logged and produce
                    // "Error(n)". The display-name lookup does handle those two.
                    default: throw new ArgumentOutOfRangeException($"type({(short)type}):{type}//action:{action}");
                }
            }
            catch (Exception ex)
            {
                // Logs through WebErrorLog.Instance, while the rest of this class uses
                // ErrorLogInstance.
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// تعیین نام عملیات
        /// </summary>
        /// <returns>نام عملیات</returns>
        public static string GetPacketActionName(Entities.PacketType type, short action)
        {
            // Returns the display name of the action, using the same type-to-handler mapping as
            // the enum-name lookup. Failures are logged and become "Error(n)".
            try
            {
                switch (type)
                {
                    case PacketParser.Entities.PacketType.Packet:
                        if (action == 0) throw new Exception($"zero aztion is not valid. action:{action}");
                        // Action 1 yields the display text of PacketAction.Response through
                        // Utilities.GetDisplay, rather than the bare enum name.
                        if (action == 1) return Utilities.GetDisplay((PacketAction)action);
                        else throw new ArgumentOutOfRangeException();
                    case PacketParser.Entities.PacketType.Login:
                        return new LoginExtention().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Product:
                        return new WebProduct().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Customer:
                        return new WebCus().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.PishFactor:
                        return new WebOrder().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Reception:
                        return new WebReception().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Pardakht:
                        return new WebPardakht().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.ErrorHandleSum:
                        return new WebErrorLogSum().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.File:
                        return new WebFileInfo().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.ProductGroup:
                        return new WebPrdGroup().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.CustomerGroup:
                        return new WebCusGroup().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.CustomerTitle:
                        return new WebCusTitle().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.HesabTree:
                        return new WebHesabTree().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Depot:
                        return new WebDepot().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.GPS:
                        return new WebGPS().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.PrdAnbarRelation:
                        return new WebPrdAnbarRelation().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.ApplicationSetting:
                        return new WebApplicationSetting().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.ProductVahed:
                        return new WebPrdVahed().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Sync:
                        return new Sync().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.ContactUs:
                        return new WebContactUs().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.News:
                        return new WebNews().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.GardeshTafsili:
                        return new WebGardeshTafsili().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.HyperLink:
                        return new WebHyperLink().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Notification:
                        return new WebNotification().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Send2Friend:
                        return new WebSend2Friend().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.UserAcc:
                        return new WebUserAcc().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.GardeshHesab:
                        return new WebGardeshHesab().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Delivery:
                        return new WebDelivery().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TelegramMessage:
                        return new WebTelegramMessage().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Script:
                        return new WebScript().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Barcode:
                        return new WebBarcode().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.CustomerAddress:
                        return new WebCustomerAddress().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.ExecuteQuery:
                        return new WebExecuteQuery().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Ticket:
                        return new WebTicket().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TicketDet:
                        return new WebTicketDet().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TicketPart:
                        return new WebTicketPart().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Desc:
                        return new WebDesc().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.AttendanceLogOnPersonel:
                        return new Entities.Attendance.WebAttendanceLogOnPerson().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Visit:
                        return new WebVisit().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.AghsatAshkhas:
                        return new WebAghsatAshkhas().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.AghsatShakhsi:
                        return new WebAghsatShakhsi().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Modem:
                        return new Entities.CRM.WebModem().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.ViewCheckM:
                        return new WebViewCheckM().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.ViewCheckSh:
                        return new WebViewCheckSh().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TafsilGroup:
                        return new WebTafsilGroup().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.CallingLog:
                        return new WebCallingLog().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.LastPrice:
                        return new WebLastPrice().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.AttendanceLogOnAdmin:
                        return new Entities.Attendance.WebAttendanceLogOnAdmin().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.AttendanceLogOnAlarm:
                        return new Entities.Attendance.WebAttendanceLogOnAlarm().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Kol:
                        return new WebKol().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Moein:
                        return new WebMoein().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Tafsil:
                        return new WebTafsil().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.WebProductAttribute:
                        return new WebProductAttribute().GetPacketActionName(action);

                    case PacketParser.Entities.PacketType.UserLog:
                        // UserLog names come from WebCashierLog, while dispatch sends UserLog
                        // packets to context.WebUserLog.
                        return new WebCashierLog().GetPacketActionName(action);
                    // Handled only by this lookup. The enum-name lookup and the dispatcher have no
                    // DepEnteghal case.
                    case PacketParser.Entities.PacketType.DepEnteghal:
                        return new WebDepEnteghal().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.LkInfo:
                        return new Entities.Department.WebLkInfo().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.CheckMOperation:
                        return new WebChequeMOperation().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.CheckShOperation:
                        return new WebChequeShOperation().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Sanad:
                        return new WebSanad().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.PrdAnbarGardani:
                        return new WebPrdAnbarGardani().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.PrdSerial:
                        return new WebPrdSerial().GetPacketActionName(action);
                    case Entities.PacketType.IntroductionMethod:
                        return new Entities.WebIntroductionMethod().GetPacketActionName(action);
                    case Entities.PacketType.EntitySync:
                        return new Entities.WebEntitySync().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Account:
                        return new Entities.WebAccount().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.CustomerRole:
                        return new Entities.WordPress.WebCustomerRole().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.Note:
                        return new WebNote().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TaxLogin:
                        return new WebTaxLogin().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TaxSendOrder:
                        return new WebOrder().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.TaxTrackingOrder:
                        return new WebOrder().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.AttPersonLeave:
                        return new Entities.Attendance.WebAttPersonLeave().GetPacketActionName(action);
                    case PacketParser.Entities.PacketType.DiscountCoupon:
                        return new WebDiscountCoupon().GetPacketActionName(action);
                    // The none type yields an empty name instead of an error.
                    case PacketParser.Entities.PacketType.none:
                        return "";
                    // The message includes the numeric type, the type name and the action, so
                    // unmapped values can be identified in the log.
                    default: throw new ArgumentOutOfRangeException($"type({(short)type}):{type}//action:{action}");
                }
            }
            catch (Exception ex)
            {
                // Same fallback as the enum-name lookup. A call with action 7 on an unmapped type
                // returns "Error(7)".
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }


        /// <summary>
        /// اعجاد کلید بسته
        /// </summary>
        public string UniqueKey()
        {
            // The Guid text has a fixed length of 36 characters, so appending Part cannot make two
            // keys collide. Parts 1 and 11 of one reference id end in "1" and "11". Reading
            // PacketReferenceId here creates the id if it is still empty.
            return PacketReferenceId.ToString() + Part.ToString();
        }

    }
}
