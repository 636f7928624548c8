/*
 * Holds one order or invoice record: header fields, item lines, payment and receipt objects, and
 * fields for the tax-service exchange. It computes totals from the item lines on every read.
 * Static Generate methods turn orders, save results and tax-service payloads into Packet objects
 * tagged with a PacketType and an OrderActions code. DataReceived reads that code back from an
 * incoming packet and raises the matching async event. Dispose sets IsDisposed, clears every event
 * and nulls the lists and payment objects, and any later DataReceived call throws
 * ObjectDisposedException.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using PacketParser.EventArgs.TaxService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// The type is marked Serializable, but each event field carries field: NonSerialized, so
    /// subscribed handlers are left out of serialized copies of an order.
    /// </summary>
    [Serializable]
    public class WebOrder : Serializable<WebOrder>, IOrder
    {
        private const int ChunckSizeKB = 100;
        // Events
        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<WebOrder>, Task> OnSaveRequest;
        /// <summary>
        /// Every handler returns a Task, and DataReceived awaits it through Utilities.RaiseEvent
        /// with the connection's cancellation token. The save and read events take either
        /// ConnectionEventArgs wrapping the whole packet or argument types built directly from it.
        /// </summary>
        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<WebOrder>, Task> OnSaveTempRequest;
        [field: NonSerialized]
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        [field: NonSerialized]
        public event Func<object, SaveResponseEventArgs, Task> OnSaveTempResponse;
        [field: NonSerialized]
        public event Func<object, ReadOperationEventArgs, Task> OnReadRequest;
        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<WebOrder>, Task> OnReadResponse;
        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<Tuple<string, WebOrder>>, Task> OnSendToTaxServiceRequest;
        /// <summary>
        /// Unlike the request events, this response event gets an already decoded
        /// TaxInvoiceResultEventArgs, which DataReceived takes from the packet contents. It can be
        /// null when nothing decodes.
        /// </summary>
        [field: NonSerialized]
        public event Func<object, TaxInvoiceResultEventArgs, Task> OnSendToTaxServiceResponse;
        [field: NonSerialized]
        public event Func<object, ConnectionEventArgs<Tuple<string, List<InvoiceTrackingEventArgs>>>, Task> OnTaxServiceTrackRequest;
        /// <summary>
        /// Receives one decoded list of tracking results, the first inner list of the packet
        /// contents, and not a connection wrapper.
        /// </summary>
        [field: NonSerialized]
        public event Func<object, List<TaxInvoiceTrackingEventArgs>, Task> OnTaxServiceTrackResponse;

        public WebOrder()
        {
        }

        #region Properties

        /// <summary>
        /// Created with the object, so a new order never has a null WooOrder unless a caller or
        /// deserializer assigns one.
        /// </summary>
        public WooOrder WooOrder { get; set; } = new WooOrder();
        /// <summary>
        /// Set to local DateTime.Now when the order is created. CheckValidation rejects any value
        /// before 2010-01-01 or after 2099-01-01.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;
        /// <summary>
        /// Starts empty. CheckValidation replaces Guid.Empty with a new Guid, so validating an
        /// order also gives it an identity.
        /// </summary>
        public Guid Guid { get; set; } = Guid.Empty;
        /// <summary>
        /// The attribute only describes the default to serializers and designers; the initializer
        /// is what actually makes new orders start as true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public Guid TafsilGuid { get; set; } = Guid.Empty;
        /// <summary>
        /// GenerateReadResponse logs an error for any order whose value here has no digits left
        /// after Text.RemoveNoNumbers, but still packs that order.
        /// </summary>
        public string HostRefrenced { get; set; }
        /// <summary>
        /// user account 
        /// </summary>
        public Guid ProductMoeinGuid { get; set; }
        /// <summary>
        /// shenase tafsili key (indx moeintafsili)
        /// baraye sanad hesabdari zakhire mishavad va in shomare tafsili key (indx moeintafsili) mibashad
        /// user account 
        /// </summary>
        public Guid? ProductTafsilGuid { get; set; }
        /// <summary>
        /// May be null. Dispose sets it to null.
        /// </summary>
        public List<WebSanad_Det> ListSanad { get; set; }
        /// <summary>
        /// Linked Orders Here!
        /// </summary>
        public List<WebTableRelationShip> RelationList { get; set; }
        [Obsolete("Use ChangeStatus!", true)]
        public bool IsAdd { get; set; }
        public int AttachmentNo { get; set; }
        public string BuyFactorNumber { get; set; }
        public PacketParser.Entities.MetaData.OrderMetaData MetaData { get; set; }
        public Guid? IntroductionMethodGuid { get; set; }
        /// <summary>
        /// Item lines behind SumKala, SumQuantity and DiscountRows. A null list makes those sums 0,
        /// and CheckValidation reports it as an order with no items.
        /// </summary>
        public List<WebOrderDetail> ListKala { get; set; }
        /// <summary>
        /// SyncId + TafsiliGuid
        /// </summary>
        public int Id { get; set; }
        public DateTime? TransferDate { get; set; }

        private Guid _CashierAccGuid;
        /// <summary>
        /// fe Account -> kasser or ...
        /// user account
        /// </summary>
        public Guid UserAccGuid
        {
            get
            {
                return _CashierAccGuid;
            }
            set
            {
                _CashierAccGuid = value;
                if (Pardakht != null)
                {
                    Pardakht.UserGuid = value;
                }
                if (Reception != null)
                {
                    Reception.UserGuid = value;
                }
            }
        }
        public short StatusId { get; set; }
        public int MoeinId { get; set; }
        public int Id2 { get; set; }
        /// <summary>
        /// Derived from Date on every read and excluded from JSON and XML. For example, a Date at
        /// 14:05:09 gives "14:05:09".
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public string Time
        { get { return Date.TimeOfDay.ToString(@"hh\:mm\:ss"); } }
        public decimal Discount { get; set; }
        public string Description { get; set; }
        public decimal Keraye { get; set; }
        /// <summary>
        /// Backing field starts as OrderSell, so an order that never sets FactorType is a sale
        /// order.
        /// </summary>
        private Document _factorType = Document.OrderSell;
        /// <summary>
        /// Only nine Document values are accepted. Any other value throws ArgumentException,
        /// including when a deserializer assigns the property, and the previous type is kept.
        /// </summary>
        public Document FactorType
        {
            get
            {
                return _factorType;
            }
            set
            {
                switch (value)
                {
                    case Document.OrderSell:
                    case Document.OrderBuy:
                    case Document.OrderBackBuy:
                    case Document.OrderBackSell:
                    case Document.PishFactor:
                    case Document.Zayeat:
                    case Document.AmaniVorod:
                    case Document.AmaniKhoroj:
                    case Document.OrderPreBuy:
                        this._factorType = value;
                        break;
                    default:
                        throw new ArgumentException($"Value({value}) for FactorType is not valid!");
                }
            }
        }
        /// <summary>
        /// Display text for the current FactorType from Utilities.GetDisplay. It is not serialized.
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public string FactorTypeFa => Utilities.GetDisplay(FactorType);
        public EnPriceType PriceType { get; set; }
        /// <summary>
        /// ni account
        /// payformoeintafsiliguid = ReceptionGuid
        /// </summary>
        public Guid? ReceptionGuid { get; set; }
        /// <summary>
        /// ni account
        /// Aghsat => pardakhtisanadguid = AghsatGuid
        /// </summary>
        public Guid? AghsatGuid { get; set; }

        /// <summary>
        /// Read-only alias that always returns SanadNo.
        /// </summary>
        public int SanadNumber { get { return this.SanadNo; } }
        /// <summary>
        /// Remark: true => faraer
        /// </summary>
        public SanadSt SanadSt { get; set; }

        public int SanadNo { get; set; }
        public int B4MoeinId { get; set; }
        public string BarnameNo { get; set; }
        public short PrintCount { get; set; }
        public DateTime? PrintDate { get; set; }

        /// <summary>
        /// Virtual sum of B1 to B4, recomputed on each read. For example, B1 = 100, B2 = 0, B3 = 50
        /// and B4 = 0 give 150.
        /// </summary>
        public virtual decimal TotalBazaryab
        {
            get
            {
                return B1 + B2 + B3 + B4;
            }
        }
        public string BazaryabFullName { get; set; }
        public string CustomerFullName { get; set; }

        /// <summary>
        /// Total Row (jodol 2 satr 8 % no)
        /// بهای کالا و خدمات
        /// </summary>


        public decimal SumKala
        {
            get
            {
                // Null lines give a null RowSum, which the nullable Sum skips, and a null ListKala
                // falls back to 0. For example, lines of 600 and 400 plus one null line give 1000.
                var res = ListKala?.Sum(p => p?.RowSum) ?? 0;
                return res;
            }

        }

        /// <summary>
        /// تعداد کالا و خدمات
        /// </summary>
        public decimal SumQuantity
        {
            get
            {
                // Same pattern as SumKala: null lines are skipped and a null list gives 0.
                return ListKala?.Sum(p => p?.Quantity) ?? 0;
            }

        }

        /// <summary>
        /// jam kol pish az tasvie ===>>>> sum kol + b2 + b3 + b4
        /// cal,id
        /// </summary>
        public decimal Sum
        {
            get
            {
                // Subtracts only the header Discount, not DiscountRows, and adds Keraye. With
                // SumKala 1000, Discount 100 and Keraye 50 the result is 950.
                return SumKala - Discount + Keraye;
            }

        }

        public decimal TotalSum
        {
            get
            {
                // Tax and Avarez are stored values, not computed here. Continuing the example, 950
                // + Avarez 20 + Tax 80 gives 1050. TotalBarcode uses Sum, not this total.
                return Sum + Avarez + Tax;
            }
        }
        public virtual decimal B1 { get; set; }
        public int B1TafsilId { get; set; }
        public int B1MoeinId { get; set; }
        public virtual decimal B2 { get; set; }
        public int B2TafsilId { get; set; }

        public int B2MoeinId { get; set; }
        public virtual decimal B3 { get; set; }
        public int B3TafsilId { get; set; }
        public int B3MoeinId { get; set; }
        public virtual decimal B4 { get; set; }
        public int B4TafsilId { get; set; }

        public int TasvieDay { get; set; }

        /// <summary>
        /// Computed from Date by Calendar.MiladiToCalture on each read and left out of JSON.
        /// </summary>
        [JsonIgnore]
        public string DateSh => Calendar.MiladiToCalture(Date);

        public DateTime Modified { get; set; }

        public int FishNo { get; set; }

        /// <summary>
        /// darhale baheye kol factor
        /// </summary>
        public decimal Tax { get; set; }

        public int TaxHTreeId { get; set; }
        public Guid? TaxTafsilGuid { get; set; }
        /// <summary>
        /// baraye arssale HtreeId
        ///  taaryef mishavad
        /// </summary>
        public Guid? TaxMoeinGuid { get; set; }

        public int AvarezHTreeId { get; set; }
        public decimal Avarez { get; set; }
        public int SendPcCount { get; set; }
        public ENSource Source { get; set; }
        [JsonIgnore, XmlIgnore]
        public string SourceFa => Utilities.GetDisplay(Source);
        public string LkSerial { get; set; }
        public string HddSerial { get; set; }
        public int TafsilId { get; set; }
        public string CpuSerial { get; set; }
        public DateTime DateSabt { get; set; }
        public long AndroidImeLong { get; set; }
        public string AndroidIme { get; set; }
        public string Ip { get; set; }
        public short DailyFactorNo { get; set; }
        public decimal TotalHazine1 { get; set; }
        public decimal TotalHazine2 { get; set; }
        public decimal TotalHazine3 { get; set; }
        public decimal TotalHazine4 { get; set; }
        public decimal TotalHazine5 { get; set; }
        public decimal TotalHazine { get; set; }
        public int ReferencedId { get; set; }
        public decimal AghlamSum { get; set; }
        public decimal TotalDiscount { get; set; }
        public int PardakhtId { get; }
        public Guid? PardakhtGuid { get; set; }
        /// <summary>
        /// 0 when Pardakht is null, otherwise Pardakht.Sum. It is excluded from JSON and XML.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public decimal PardakhtSum => Pardakht?.Sum ?? 0;
        /// <summary>
        /// Load From WebReception
        /// </summary>
        public int ReceptionId { get; set; }

        /// <summary>
        /// 0 when Reception is null, otherwise Reception.Sum. It is excluded from JSON and XML.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public decimal ReceptionSum => Reception?.Sum ?? 0;

        /// <summary>
        /// حساب مشتری قبل از احتساب این فاکتور
        /// remark: false => badehkar
        ///         true  => bestankar
        /// </summary>
        public decimal BeforeAccount { get; set; }
        /// <summary>
        /// حساب مشتری بعد از احتساب این فاکتور
        ///  remark: false => badehkar
        ///         true  => bestankar
        /// </summary>
        public decimal AfterAccount { get; set; }

        /// <summary>
        /// Total of the per-line Discount values. Null lines are skipped and a null list gives 0.
        /// Sum does not use this value.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public decimal DiscountRows => ListKala?.Sum(p => p?.Discount) ?? 0;

        public WebPardakht Pardakht { get; set; }
        public WebReception Reception { get; set; }

        //barcode tarakonesh
        public List<WebGardeshTafsili> SanadArr { get; set; }

        /// <summary>
        /// حساب هزینه حمل و نقل
        /// </summary>
        public int FareMoeinId { get; set; }
        /// <summary>
        /// ردیف هزینه حمل و نقل
        /// </summary>
        public int FareTafsilId { get; set; }
        /// <summary>
        /// Delivery Notification
        /// </summary>

        private DateTime? _deliveryDate;

        public DateTime? DeliveryDate
        {
            get
            {
                // Returns null while DeliveryStatus is null, even when a date has been stored. The
                // stored date reappears as soon as DeliveryStatus gets a value.
                return this.DeliveryStatus.HasValue ? _deliveryDate : null;
            }
            set
            {
                _deliveryDate = value;
            }
        }

        public int DeliveryId { get; set; }
        public bool? DeliveryStatus { get; set; }
        /// <summary>
        /// Three-way text: a null DeliveryStatus gives the "sent" text, true gives the "delivered"
        /// text and false gives the "delivery error" text.
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public string DeliveryStatusFa =>
            this.DeliveryStatus.HasValue ?
                //if deliety sataus is true then return تحویل شده
                this.DeliveryStatus == true ?
                    "تحویل شده" :

                    "خطا در تحویل" :
                "ارسال شده";
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public bool IsTemp { get; set; }

        public Guid? FareTafsilGuid
        {
            get;  set;
        }
        public Guid? FareMoeinGuid
        {
            get;  set;
        }

        public Guid? B1TafsilGuid
        {
            get;  set;
        }
        public Guid? B2TafsilGuid
        {
            get;  set;
        }
        public Guid? B3TafsilGuid
        {
            get;  set;
        }
        public Guid? B4TafsilGuid
        {
            get;  set;
        }
        public Guid? B1MoeinGuid
        {
            get;  set;
        }
        public Guid? B2MoeinGuid
        {
            get;  set;
        }
        public Guid? B3MoeinGuid
        {
            get;  set;
        }
        public Guid? B4MoeinGuid
        {
            get;  set;
        }

        /// <summary>
        /// Excluded from JSON and XML, so it is lost when an order travels in a packet.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public WebCus CusInfo { get; set; }
        /// <summary>
        /// Name as a string
        /// </summary>
        public string CustName { get; set; }
        public string CustFamily { get; set; }
        public string CustMobile { get; set; }
        public string CustAddress { get; set; }
        public string CustZipCode { get; set; }
        public string CustTell { get; set; }
        #region HazineGuid
        public Guid? HazineTafsilGuid1 { get; set; }
        public Guid? HazineTafsilGuid2 { get; set; }
        public Guid? HazineTafsilGuid3 { get; set; }
        public Guid? HazineTafsilGuid4 { get; set; }
        public Guid? HazineTafsilGuid5 { get; set; }
        public Guid? HazineMoeinGuid1 { get; set; }
        public Guid? HazineMoeinGuid2 { get; set; }
        public Guid? HazineMoeinGuid3 { get; set; }
        public Guid? HazineMoeinGuid4 { get; set; }
        public Guid? HazineMoeinGuid5 { get; set; }
        public Guid? AvarezTafsilGuid { get; set; }
        public Guid? AvarezMoeinGuid { get; set; }
        #endregion
        public Guid MoeinGuid { get; set; }

        /// <summary>
        /// روش پرداخت
        /// </summary>
        public PaymentMethod PaymentMethod { get; set; }
        /// <summary>
        /// کد مرجع ارائه دهنده
        /// => مثلا شماره فاکتور خرید
        /// </summary>
        public string SellerFactorNo { get; set; }

        [JsonIgnore, XmlIgnore]
        public string PaymentMethodFa => Utilities.GetDisplay(this.PaymentMethod);

        /// <summary>
        /// Only Dispose sets this, through the private setter. It is excluded from serialization,
        /// so a copy rebuilt from JSON starts out not disposed.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public bool IsDisposed
        {
            get; private set;

        }

        public List<Guid> LinkedFiles { get; set; }

        public List<WebTableRelationShip> LinkedSanad { get; set; }

        public WebTableRelationShip LinkedSanads { get; set; }
        public Guid DiscountMoeinGuid { get; set; }

        public Guid? DiscountTafsilGuid { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime? DateUtc { get; set; }
        /// <summary>
        /// wthear sabt ya wiraysh sanad 
        /// will be affected
        /// </summary>
        public bool SanadAffective { get; set; }
        /// <summary>
        /// wthear sabt ya wiraysh kardex (kalawa) 
        /// will be affected
        /// </summary>
        public bool KardexAffective { get; set; }

        public EnTaxResult TaxResult { get; set; }
        public string TaxRefrenceNumber { get; set; }
        public string TaxResultErrorCode { get; set; }
        public string TaxResultMessage { get; set; }
        public string TaxUid { get; set; }

        public DateTime? TaxSendDate { get; set; }


        /// <summary>
        /// نوع صورتحساب
        /// </summary>
        public EnTaxBillType TaxBillType { get; set; }
        /// <summary>
        /// کد ملی خریدار محصول
        /// </summary>
        public string CustomerNationalCode { get; set; }
        /// <summary>
        /// کد منحصر به فرد اقتصادی
        /// </summary>
        public string SellerEconomicNumber { get; set; }
        /// <summary>
        /// کد منحصر به فرد اقتصادی خریدار
        /// </summary>
        public string CustomerEconomicNumber { get; set; }

        /// <summary>
        /// نوع مشتری (حقیقی یا حقوقی)
        /// </summary>
        public CustomerType CustomerType { get; set; }

        public string TaxOrderId { get; set; }
        #endregion

        /// <summary>
        /// Each member is cast to short and sent as a packet's action code, and DataReceived casts
        /// the code back. Members number from Unknown = 0 in declaration order, so adding a member
        /// anywhere but the end changes the codes of all later members.
        /// </summary>
        public enum OrderActions
        {
            [PersianNameAttribute.PersianName("نامشخص")]
            Unknown = 0,
            [PersianNameAttribute.PersianName("درخواست ذخیره")]
            SaveRequest,
            [PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse,
            [PersianNameAttribute.PersianName("درخواست ذخیره موقت")]
            SaveTempRequest,
            [PersianNameAttribute.PersianName("پاسخ به درخواست ذخیره موقت")]
            SaveTempResponse,
            [PersianNameAttribute.PersianName("درخواست خواندن")]
            ReadRequest,
            [PersianNameAttribute.PersianName("سینک")]
            ReadResponse,
            [PersianNameAttribute.PersianName("ریست")]
            Reset,
            [PersianNameAttribute.PersianName("ارسال صورت حساب به سامانه مودیان")]
            TaxSendOrderRequest,
            [PersianNameAttribute.PersianName("پاسخ به صورت حساب سامانه مودیان")]
            TaxSendOrderResponse,
            [PersianNameAttribute.PersianName("رهگیری صورت حساب از سامانه مودیان")]
            TaxOrderTrackRequest,
            [PersianNameAttribute.PersianName("پاسخ به رهگیری صورت حساب از سامانه مودیان")]
            TaxOrderTrackResponse
        }

        /// <summary>
        /// New orders start as EntityChangeSt.New.
        /// </summary>
        public EntityChangeSt ChangeStatus { get; set; } = EntityChangeSt.New;

        #region Methods

        /// <summary>
        /// Throws NullReferenceException for a null or empty sequence. The exception is logged and
        /// rethrown, and the using-declared JaegerMonitor is disposed when the method exits.
        /// Otherwise the GeneratePackets extension builds the SaveRequest packets with
        /// PacketType.PishFactor.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebOrder> item)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (item == null || !item.Any()) throw new NullReferenceException();
                return item?.GeneratePackets(PacketType.PishFactor, (short)OrderActions.SaveRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Same checks as GenerateSaveRequest, but it uses the SaveTempRequest code and passes
        /// isTemp: true.
        /// </summary>
        public static List<Packet> GenerateSaveTempRequest(List<WebOrder> lst)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (lst == null || (lst != null && lst.Count() == 0)) throw new NullReferenceException();
                return lst?.GeneratePackets(PacketType.PishFactor, (short)OrderActions.SaveTempRequest, isTemp: true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public static Packet GenerateReadRequest(ReadStatus status, bool ChangeReadST, short Top)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                // Args[0] holds the action code as text, and Args[1] holds the
                // ReadOperationEventArgs in text form. DataReceived parses Args[1] as JSON into
                // ReadOperationEventArgs, so this index and the ToString format must stay paired
                // with it.
                List<string> Args = new List<string>()
                {
                    ((short)OrderActions.ReadRequest).ToString(),
                    new ReadOperationEventArgs() { Status = status, ChangeReadST = ChangeReadST, Top = Top }.ToString(),
                };
                // A single packet with null contents, because the request parameters travel only
                // in Args.
                return new Packet(PacketType.PishFactor, (short)OrderActions.ReadRequest, null, Args.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps one save result in a SaveResponse, with HostID stored as ReferencedId, and hands
        /// it to the list overload. An empty-list error cannot happen on this path.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(int HostID, Guid guid, DateTime Date, string Shortmessage, string message, bool SaveResultStatus)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                SaveResponse res = new SaveResponse
                {
                    ReferencedId = HostID,
                    Guid = guid,
                    Date = Date,
                    Shortmessage = Shortmessage,
                    Message = message,
                    SaveResultStatus = SaveResultStatus,
                };
                return GenerateSaveResponse(new List<PacketParser.EventArgs.SaveResponse> { res });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> lst)
        {
            using var monitor = new JaegerMonitor();
            try
            {

                // Null or empty input throws NullReferenceException, which is logged and rethrown.
                if (lst == null || (lst != null && lst.Count() == 0)) throw new NullReferenceException();
                return lst?.GeneratePackets(PacketType.PishFactor, (short)OrderActions.SaveResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public static List<Packet> GenerateSaveTempResponse(IEnumerable<SaveResponse> lst)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                // Has no emptiness check. A null sequence returns null through the
                // null-conditional call without an exception, and every result is marked isTemp:
                // true.
                return lst?.GeneratePackets(PacketType.PishFactor, (short)OrderActions.SaveTempResponse, isTemp: true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }


        public static List<Packet> GenerateReadResponse(IEnumerable<WebOrder> items, bool isSync = false)
        {
            // This check sits outside the try block, so null or empty input throws to the caller.
            // Failures inside the try are logged and turned into a null return instead.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var monitor = new JaegerMonitor();
            try
            {
                if (items == null || (items != null && items.Count() == 0)) throw new NullReferenceException();
                // Logs one error when at least one order's HostRefrenced is left blank by
                // Text.RemoveNoNumbers and trimming. Packing goes on for all orders, including
                // those.
                if (items?.Where(x => Text.RemoveNoNumbers(x.HostRefrenced, "").Trim() == "").Any() == true)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(new Exception($"Order RefrencedId not set data:{items}"));
                }

                // Passes the caller's isSync flag and always sets isTemp: true for ReadResponse
                // packets.
                return items?.GeneratePackets(PacketType.PishFactor, (short)OrderActions.ReadResponse, isSync: isSync, isTemp: true);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Has no monitor or logging. A null sequence returns null, and any other input, empty
        /// included, goes straight to GeneratePackets with the Reset code.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebOrder> orders)
        {
            if (orders == null)
            {
                return null;
            }

            return orders.GeneratePackets(PacketType.PishFactor, (short)OrderActions.Reset, isTemp: true);
        }

        /// <summary>
        /// Builds one TaxSendOrder packet from the string and order pair. DataReceived wraps this
        /// action in ConnectionEventArgs of the same tuple type, so the pair shape must match on
        /// both sides.
        /// </summary>
        public static Packet GenerateSendToTaxServiceRequest(Tuple<string, WebOrder> item)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (item == null) throw new NullReferenceException();
                return item.GeneratePacket(PacketType.TaxSendOrder, (short)OrderActions.TaxSendOrderRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Builds one packet from a single result. On receipt, DataReceived decodes this action's
        /// contents as a list of TaxInvoiceResultEventArgs and keeps only the first element.
        /// </summary>
        public static Packet GenerateSendToTaxServiceResponse(TaxInvoiceResultEventArgs item)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (item == null) throw new NullReferenceException();
                return item.GeneratePacket(PacketType.TaxSendOrder, (short)OrderActions.TaxSendOrderResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// A null tuple throws NullReferenceException, which is logged and rethrown. Otherwise one
        /// TaxTrackingOrder packet carries the string and the list of tracking requests.
        /// </summary>
        public static Packet GenerateTaxTrackingRequest(Tuple<string, List<InvoiceTrackingEventArgs>> item)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (item == null) throw new NullReferenceException();
                return item.GeneratePacket(PacketType.TaxTrackingOrder, (short)OrderActions.TaxOrderTrackRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// DataReceived decodes this action's contents as a list of lists and passes the first
        /// inner list to OnTaxServiceTrackResponse.
        /// </summary>
        public static Packet GenerateTaxTrackingResponse(List<TaxInvoiceTrackingEventArgs> item)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (item == null) throw new NullReferenceException();
                return item.GeneratePacket(PacketType.TaxTrackingOrder, (short)OrderActions.TaxOrderTrackResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Collects every problem into the returned ReturnedSaveFuncInfo instead of stopping at the
        /// first one. Any exception becomes one more entry. For example, an order with no items
        /// whose TafsilId is 0 and TafsilGuid is empty returns two errors.
        /// </summary>
        public virtual ReturnedSaveFuncInfo CheckValidation()
        {
            using var monitor = new JaegerMonitor();
            ReturnedSaveFuncInfo returnedSaveFuncInfo = new ReturnedSaveFuncInfo();
            try
            {
                if (this.Guid == Guid.Empty)
                    this.Guid = Guid.NewGuid();

                // Both bounds are inclusive. 2099-01-01 00:00:00 passes, and one second later
                // fails.
                if (this.Date < new DateTime(2010, 1, 1) || this.Date > new DateTime(2099, 1, 1))
                {
                    returnedSaveFuncInfo.AddReturnedValue(ReturnedState.Error, "تاریخ وارد شده معتبر نمی باشد Date:" + this.Date.ToString(), this.Date.Date.ToString());
                }

                if (ListKala == null || ListKala?.Count == 0)
                {
                    returnedSaveFuncInfo.AddReturnedValue(ReturnedState.Error, "عدم امکان ثبت فاکتور فاقد اقلام - وب سرویس ثبت فاکتور", "ListKala");
                }

                // Either a positive TafsilId or a non-empty TafsilGuid is enough. Only when both
                // are missing is an error added.
                if (this.TafsilId <= 0 && TafsilGuid == Guid.Empty)
                {
                    returnedSaveFuncInfo.AddReturnedValue(ReturnedState.Error, "ردیف طرف حساب تفصیلی فاکتور فروش انتخاب شده معتبر نمی باشد", TafsilGuid.ToString());
                }


                // For each line, the depot and the product each need a positive id or a non-empty
                // Guid. A null entry in ListKala throws inside the loop, and the catch records
                // that as an error.
                if (this.ListKala != null)
                    foreach (var desc in ListKala)
                    {

                        if (desc.DepotId <= 0 && desc.DepotGuid == Guid.Empty)
                        {
                            returnedSaveFuncInfo.AddReturnedValue(ReturnedState.Error, "ردیف انبار انتخاب شده معتبر نمی باشد", desc.DepotGuid.ToString());
                        }
                        if (desc.ProductId <= 0 && desc.ProductGuid == Guid.Empty)
                        {
                            returnedSaveFuncInfo.AddReturnedValue(ReturnedState.Error, "ردیف کالا انتخاب شده معتبر نمی باشد", desc.ProductGuid.ToString());
                        }
                    }
            }
            catch (Exception ex)
            {
                returnedSaveFuncInfo.AddReturnedValue(ex);

            }
            return returnedSaveFuncInfo;
        }

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                // Casting an out-of-range short to the enum does not throw, so ToString then
                // returns the digits. For example, 99 gives "99".
                OrderActions enumAction = (OrderActions)action;
                return enumAction.ToString();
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
                // The display text comes from Utilities.GetDisplay, so what an undefined action
                // code produces depends on that helper.
                OrderActions enumAction = (OrderActions)action;
                return Utilities.GetDisplay(enumAction);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        public async Task DataReceived(Packet pack, string connectionUniqueId, Entities.ConnectionData connection)
        {
            // Checked before anything else, so packets that arrive after Dispose throw
            // ObjectDisposedException to the caller.
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using var monitor = new JaegerMonitor();
            try
            {
                // The packet's action code is cast back to OrderActions. Codes with no case reach
                // default, whose NotImplementedException is caught below and only logged.
                switch ((OrderActions)pack.PacketActions)
                {
                    case OrderActions.ReadResponse:
                        ConnectionEventArgs<WebOrder> readResponseArgs = new ConnectionEventArgs<WebOrder>(pack, connectionUniqueId, connection);
                        // The two read branches pass an extra argument of 60 to RaiseEvent that
                        // the save and tax branches do not.
                        await Utilities.RaiseEvent(OnReadResponse, this, readResponseArgs, connection.cancellationToken, 60); break;
                    case OrderActions.ReadRequest:
                        // Reads Args[1], the slot GenerateReadRequest fills. Then it attaches the
                        // connection id and connection to the parsed object so handlers can answer
                        // on the same connection.
                        ReadOperationEventArgs readRequestArgs = Json.FromJson<ReadOperationEventArgs>(pack.Args[1]);
                        readRequestArgs.ConnectionUniqueId = connectionUniqueId;
                        readRequestArgs.Connection = connection;
                        readRequestArgs.ConnectionUniqueId = connectionUniqueId;
                        await Utilities.RaiseEvent(OnReadRequest, this, readRequestArgs, connection.cancellationToken, 60); break;

                    case OrderActions.SaveRequest:
                        ConnectionEventArgs<WebOrder> saveResponseArgs = new ConnectionEventArgs<WebOrder>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, saveResponseArgs, connection.cancellationToken); break;
                    case OrderActions.SaveTempRequest:
                        ConnectionEventArgs<WebOrder> saveTempRequestArgs = new ConnectionEventArgs<WebOrder>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveTempRequest, this, saveTempRequestArgs, connection.cancellationToken); break;
                    case OrderActions.SaveResponse:
                        PacketParser.EventArgs.SaveResponseEventArgs saveArgs = new PacketParser.EventArgs.SaveResponseEventArgs(pack,
                            connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, saveArgs, connection.cancellationToken); break;
                    case OrderActions.SaveTempResponse:
                        PacketParser.EventArgs.SaveResponseEventArgs saveTempArgs = new PacketParser.EventArgs.SaveResponseEventArgs(pack,
                            connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveTempResponse, this, saveTempArgs, connection.cancellationToken); break;

                    case OrderActions.TaxSendOrderRequest:
                        var sendToTaxRequest = new ConnectionEventArgs<Tuple<string, WebOrder>>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSendToTaxServiceRequest, this, sendToTaxRequest, connection.cancellationToken); break;
                    case OrderActions.TaxSendOrderResponse:
                        // Null packet contents, an empty list or a failed decode leave this null,
                        // and the handler is still raised with null.
                        TaxInvoiceResultEventArgs sendToTaxsaveArgs = Json.FromJson<List<TaxInvoiceResultEventArgs>>(pack?.PacketContents, true)?.FirstOrDefault();
                        await Utilities.RaiseEvent(OnSendToTaxServiceResponse, this, sendToTaxsaveArgs, connection.cancellationToken); break;

                    case OrderActions.TaxOrderTrackRequest:
                        var TaxInvoiceTrackTaxRequest = new ConnectionEventArgs<Tuple<string, List<InvoiceTrackingEventArgs>>>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnTaxServiceTrackRequest, this, TaxInvoiceTrackTaxRequest, connection.cancellationToken); break;
                    case OrderActions.TaxOrderTrackResponse:
                        // Takes only the first inner list. Any further lists in the contents are
                        // ignored.
                        var TaxInvoiceTrackTaxResponse = Json.FromJson<List<List<TaxInvoiceTrackingEventArgs>>>(pack?.PacketContents, true)?.FirstOrDefault();
                        await Utilities.RaiseEvent(OnTaxServiceTrackResponse, this, TaxInvoiceTrackTaxResponse, connection.cancellationToken); break;

                    case OrderActions.Reset:
                        // Reset packets are accepted and raise no event.
                        break;

                    default:
                        throw new NotImplementedException("نوع بسته داده جهت فاکتور به درستی وارد نشده است");
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Raises OnSaveResponse with arguments the caller supplies and the caller's own token,
        /// without a packet. Unlike DataReceived, it does not check IsDisposed.
        /// </summary>
        public Task RaiseSaveResponse(SaveResponseEventArgs saveResponse, CancellationToken token)
        {
            return Utilities.RaiseEvent(OnSaveResponse, this, saveResponse, token);
        }

        public byte[] ToBytes()
        {
            using var monitor = new JaegerMonitor();
            try
            {
                // Serializes the whole order through Json.ToBytesJson. Failures are logged and
                // rethrown.
                return Json.ToBytesJson(this);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public string AutoTitle(ENAction act)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                // The text is built as a verb for the action followed by a noun for the factor
                // type. An ENAction with no case leaves the verb empty.
                var txt = "";

                switch (act)
                {
                    case ENAction.Add:
                        txt = "صدور";
                        break;
                    case ENAction.Edit:
                        txt = "ویرایش";
                        break;
                    case ENAction.Delete:
                        txt = "حذف";
                        break;
                    case ENAction.Report:
                        txt = "مشاهده";
                        break;
                    case ENAction.Login:
                        txt = "ورود کاربر";
                        break;
                    case ENAction.Logout:
                        txt = "خروج کاربر";
                        break;
                    default: break;
                }

                // Only OrderSell and OrderBuy add the factor name, Id2 and CustomerFullName. For
                // example, ENAction.Edit on an OrderSell with Id2 42 gives "ویرایش فاکتور فروش
                // (42) " followed by the customer name. Other types return the verb alone.
                switch (FactorType)
                {
                    case Document.OrderSell:
                        txt += " فاکتور فروش (" + Id2.ToString() + ") " + CustomerFullName;
                        break;
                    case Document.OrderBuy:
                        txt += " فاکتور خرید (" + Id2.ToString() + ") " + CustomerFullName;
                        break;

                    default: break;
                }
                return txt;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public string TotalBarcode(bool BarcodeTotalEnable, string format,
            string Contorol, double ZaribRial, string cashierCode, string tranName = "")
        {
            // The barcode is built from Id, Id2, Sum (not TotalSum), Date and cashierCode, with
            // the caller's format, control value and multiplier. The last constructor argument is
            // fixed at 0.
            var obj = new BarcodeCreator(format, Contorol, ZaribRial, Id, Id2, Sum, Date,
                cashierCode, 0);
            return obj.TotalBarcode();
        }

        /// <summary>
        /// Appends to Description rather than replacing it, in a fixed order: name, family,
        /// address, mobile, phone, zip code. Each part starts with "**". Calling it twice repeats
        /// the customer details.
        /// </summary>
        public void FillDescription()
        {
            using var monitor = new JaegerMonitor();
            try
            {
                // Empty and null fields are skipped. Appending to a null Description in C# simply
                // starts from the appended text.
                if (!string.IsNullOrEmpty(CustName))
                {
                    Description += "**نام:" + CustName;
                }
                if (!string.IsNullOrEmpty(CustFamily))
                {
                    Description += "**نام خانوادگی:" + CustFamily;
                }
                if (!string.IsNullOrEmpty(CustAddress))
                {
                    Description += "**آدرس:" + CustAddress;
                }
                if (!string.IsNullOrEmpty(CustMobile))
                {
                    Description += "**همراه:" + CustMobile;
                }
                if (!string.IsNullOrEmpty(CustTell))
                {
                    Description += "**تلفن:" + CustTell;
                }
                if (!string.IsNullOrEmpty(CustZipCode))
                {
                    Description += "**کدپستی:" + CustZipCode;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override void Dispose()
        {
            try
            {
                // IsDisposed is set before anything is cleared, so repeated calls return at once.
                if (IsDisposed)
                    return;

                IsDisposed = true;
                // Assigning null to each event field releases every subscriber. Later raises
                // through Utilities.RaiseEvent then see no handlers.
                if (OnReadRequest != null)
                    OnReadRequest = null;

                if (OnReadResponse != null)
                    OnReadResponse = null;

                if (OnSaveRequest != null)
                    OnSaveRequest = null;

                if (OnSaveResponse != null)
                    OnSaveResponse = null;

                if (OnSaveTempResponse != null)
                    OnSaveTempResponse = null;

                OnSaveTempRequest = null;
                OnSendToTaxServiceRequest = null;
                OnSendToTaxServiceResponse = null;
                OnTaxServiceTrackRequest = null;
                OnTaxServiceTrackResponse = null;

                // After these lines, SumKala, SumQuantity, DiscountRows, PardakhtSum and
                // ReceptionSum all return 0, and CheckValidation would report an order with no
                // items.
                ListKala = null;

                ListSanad = null;
                Pardakht = null;
                SanadArr = null;
                Reception = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
    }
}
