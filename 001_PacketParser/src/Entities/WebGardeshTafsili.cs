using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{

    [Serializable]
    public class WebGardeshTafsili : Serializable<WebGardeshTafsili>, IReceiver, IGardeshTafsil
    {
        #region EnumsAndConsts
        private const int ChunckSizeKB = 100;
        public enum GardeshTafsiliActions
        {
            [PersianName("نامشخص")] Unknown = 0,
            [PersianName("درخواست ذخیره")] SaveRequest,
            [PersianName("پاسخ به درخواست ذخیره")] SaveResponse,
            [PersianName("درخواست خواندن")] ReadRequest = 5,
            [PersianName("سینک")] ReadResponse,
        }
        #endregion
        #region Fields
        private DateTime _Date = DateTime.Now;
        public DateTime Date { get
            {
                if (_Date < new DateTime(1900, 1, 1))
                {
                    _Date = new DateTime(2000, 1, 1);
                }
                else if (_Date > new DateTime(2100, 1, 1))
                {
                    _Date = DateTime.Now;
                }

                return _Date;
            }
            set => _Date = value;
        }
        [JsonIgnore] public string DateSh { get => Calendar.MiladiToShamsi(Date); set { } }
        public short DepotId { get; set; }
        public Guid? DepotGuid { get; set; }
        public string Description { get; set; }
        public Guid? AsGuid { get; set; }
        public int ASID { get; set; }
        public short AsType { get; set; }
        [JsonIgnore][XmlIgnore] public Document EnAsType { get { 
            try { var num = AsType;
                if (AsType > 99)
                {
                    num = short.Parse(AsType.ToString().Substring(0, 2));
                }

                if (num > 90)
                {
                    num = short.Parse(AsType.ToString().Substring(1, 1));
                }
               Document doc= (Document)num;
                    return doc;
            }
            catch (Exception ex)
            {
                var errorLog = WebErrorLog.ErrorLogInstance;
                errorLog.StartLog(ex);
                return Document.None;
            }
        } set { } } public bool Ischecked { get; set; }

        public DocumentDet AsTypeEnum { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public short UId { get; set; }

        private DateTime _DateMoaser = DateTime.Now;
        public int SanadNO { get; set; }
        public int SanadSt { get; set; }
        public int KolId { get; set; }
        public int MoeinId { get; set; }
        public int TafsilId { get; set; }
        public string Serial { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        [JsonIgnore] public decimal DiscountPercent {
            get
            {
                if (QT * Price <= 0)
                    return 0;
                return Discount / (QT * Price);
            }
            set
            {

            }
        }
        

        public int Id2 { get; set; }
        public decimal QT { get; set; }
        public decimal QT2 { get; set; }
        public decimal Bazaryab { get; set; }
        public Guid? VGuid { get; set; }
        public short VId { get; set; }
        public int PrdId { get; set; }
        public Guid? PrdGuid { get; set; }
        public short TypeId { get; set; }
        public string SanadDesc { get; set; }
        public string y { get => SanadDesc;
            set => SanadDesc = value; }
        public DateTime DateMoaser
        {
            get
            {
                if (_DateMoaser < new DateTime(1900, 1, 1))
                {
                    _DateMoaser = new DateTime(2000, 1, 1);
                }
                else if (_DateMoaser > new DateTime(2100, 1, 1))
                {
                    _DateMoaser = DateTime.Now;
                }

                return _DateMoaser;
            }
            set => _DateMoaser = value;
        }
        public string DateMoaserSh => Calendar.MiladiToShamsi(DateMoaser);
        public decimal Rem { get; set; }
        public int RowIndex { get; set; }

        public Guid? DecimalGuid { get; set; }
        public int DecimalId { get; set; }
        public string RowDesc { get; set; }
        public Guid? TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid KolGuid { get; set; }
        public Guid UGuid { get; set; }
        public decimal DecimalPrice { get; set; }
        public decimal DecimalQt { get; set; }
        public Guid DetailGuid { get; set; }

        public DateTime Modified { get; set; }
        
        public Guid Guid { get; set; } = Guid.NewGuid();
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
#if !SERVER
        [JsonIgnore][XmlIgnore]public string RemForDisplay
        {
            get
            {
                var rem = Rem;
                if (rem < 0)
                    rem = rem * -1;
                return rem.ToString("N0");
            }
        }
       [JsonIgnore] [XmlIgnore] public string CreditForDisplay => Credit.ToString("N0");

       [JsonIgnore] [XmlIgnore] public string DebitForDisplay => Debit.ToString("N0");

       [JsonIgnore] [XmlIgnore] public string DiscountForDisplay => Discount.ToString("N0");
       [JsonIgnore]
        [XmlIgnore] public string PriceForDisplay => Price.ToString("N0");

        public string DescForDisplay { get; set; }
        [JsonIgnore] [XmlIgnore] public string Tashkhis
        {
            get
            {
                if (Credit - Debit > 0)
                    return "بس";
                if (Credit - Debit < 0)
                    return "بد";
                return "";
            }
        }
#endif
        #endregion

        #region Events

        public event Func<object, GardeshTafsiliReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebGardeshTafsili>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebGardeshTafsili>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebGardeshTafsili>, Task> OnSync;
        #endregion
        #region Functions
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (var l = new JaegerMonitor("GenerateReadRequest"))
            {
                try
                {
                    var args = new List<string>() { ((short)WebGardeshTafsili.GardeshTafsiliActions.ReadRequest).ToString() };
                    args.Add(new GardeshTafsiliReadEventArgs() { Modified = modified }.ToString());
                    return new Packet(PacketType.GardeshTafsili, (short)WebGardeshTafsili.GardeshTafsiliActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 300000);
                }
                catch (Exception ex)
                {
                    var errorLog = WebErrorLog.ErrorLogInstance;
                    errorLog.StartLog(ex);
                    throw;
                    
                }
            }
        }
        public static List<Packet> GenerateReadResponse(IEnumerable<WebGardeshTafsili> items, bool isSync = false)
        {
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            using (var l = new JaegerMonitor("GenerateReadResponse"))
            {
                try
                {
                    if (items != null)
                        return Utilities.GeneratePackets(items, PacketType.GardeshTafsili, (short)WebGardeshTafsili.GardeshTafsiliActions.ReadResponse, null, isSync, null, 0, true, "");
                    return null;
                }
                catch (Exception ex)
                {
                    var errorLog = WebErrorLog.ErrorLogInstance;
                    errorLog.StartLog(ex);
                    return null;
                }
            }
        }
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebGardeshTafsili> gardeshes)
        {
            using (var l = new JaegerMonitor("GenerateSaveRequest"))
            {
                try
                {
                    if (gardeshes != null)
                        return Utilities.GeneratePackets(gardeshes, PacketType.GardeshTafsili, (short)WebGardeshTafsili.GardeshTafsiliActions.SaveRequest);
                    return null;
                }
                catch (Exception ex)
                {
                    var errorLog = WebErrorLog.ErrorLogInstance;
                    errorLog.StartLog(ex);
                    throw;                    
                }
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (var l = new JaegerMonitor("GenerateSaveResponse"))
            {
                try
                {

                    if (responses != null)
                        return Utilities.GeneratePackets(responses, PacketType.GardeshTafsili, (short)WebGardeshTafsili.GardeshTafsiliActions.SaveResponse);
                    return null;
                }
                catch (Exception ex)
                {
                    var errorLog = WebErrorLog.ErrorLogInstance;
                    errorLog.StartLog(ex);
                    throw;
                    
                }
            }
        }

        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var enmu = (WebGardeshTafsili.GardeshTafsiliActions)action;
                return enmu.ToString();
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
                return Utilities.GetDisplay((WebGardeshTafsili.GardeshTafsiliActions)action);
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $"Error({action})";
            }
        }

        private class NestedWebGardeshTafsili
        {
            internal static readonly WebGardeshTafsili instance = new WebGardeshTafsili();
        }

        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            using (var l = new JaegerMonitor("DataReceived"))
            {
                try
                {
                    switch ((WebGardeshTafsili.GardeshTafsiliActions)pack.PacketActions)
                    {
                        case WebGardeshTafsili.GardeshTafsiliActions.SaveRequest:
                            if (OnSaveRequest != null)
                                await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebGardeshTafsili>(pack, ConnectionUniqueId, connection), connection.cancellationToken);
                            break;
                        case WebGardeshTafsili.GardeshTafsiliActions.SaveResponse:
                            if (OnSaveResponse != null)
                                await Utilities.RaiseEvent(OnSaveResponse, this, new SaveResponseEventArgs(pack, ConnectionUniqueId, connection), connection.cancellationToken);
                            break;
                        case WebGardeshTafsili.GardeshTafsiliActions.ReadRequest:
                            if (OnReadRequest != null)
                            {
                                var readTafPack = Json.FromJson<GardeshTafsiliReadEventArgs>(pack.Args[1]);
                                readTafPack.ConnectionUniqueId = ConnectionUniqueId;
                                readTafPack.Connection = connection;
                                await Utilities.RaiseEvent(OnReadRequest, this, readTafPack, connection.cancellationToken);
                            }
                            break;
                        case WebGardeshTafsili.GardeshTafsiliActions.ReadResponse:
                            if (OnReadResponse == null && OnSync == null)
                                return;
                            var readResp = new ConnectionEventArgs<WebGardeshTafsili>(pack, ConnectionUniqueId, connection);
                            if (pack.IsSynced)
                            {
                                if (OnSync != null)
                                    await Utilities.RaiseEvent(OnSync, this, readResp, connection.cancellationToken);
                                else if (OnReadResponse != null)
                                    await Utilities.RaiseEvent(OnReadResponse, this, readResp, connection.cancellationToken);
                            }
                            else if (OnReadResponse != null)
                                await Utilities.RaiseEvent(OnReadResponse, this, readResp, connection.cancellationToken);
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    var errorLog = WebErrorLog.ErrorLogInstance;
                    errorLog.StartLog(ex);

                }
            }
        }
        #endregion
    }

    [Serializable]
    public class WebSanad_Det : ISanad_Det
    {
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public string RowDesc { get; set; }
        /// <summary>
        /// Only For Backward Compatibility, DO NOT USE!
        /// </summary>
        [Obsolete("please use rowDesc field instead")]
        public string Description { get { return RowDesc; }
            set { if (!string.IsNullOrEmpty(value)) RowDesc = value;
            } }

        public string DescriptionForUi { get { return RowDesc; } }
        public DateTime Modified { get; set; }
        public Guid Guid { get; set; }
        public decimal Qt { get; set; }
        public int SanadNo { get; set; }
        public string Serial { get; set; }
        public string CodeMoein { get; set; }
        public string CodeTafsil { get; set; }
        public Guid SanadGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid? TafsilGuid { get; set; }
        public Guid? TafsilGuid2 { get; set; }
        public Guid? TafsilGuid3 { get; set; }
        public Guid? TafsilGuid4 { get; set; }
        public Guid? DecimalGuid { get; set; }
        public Document AsType { get; set; }
        public Guid AsGuid { get; set; }
        [Obsolete("", true)]
        public int SanadID { get; set; }
        [Obsolete()]
        public int ID { get; set; }
        [Obsolete()]
        public DateTime DateM { get; set; }
        [Obsolete()]
        public SanadSt SanadST { get; set; }
        public Guid CashierGuid { get; set; }
        [Obsolete("", true)]
        public Guid? DebitTafsilGuid { get; set; }
        [Obsolete("", true)]
        public Guid DebitMoeinGuid { get; set; }
        [Obsolete("", true)]
        public Guid? CreditTafsilGuid { get; set; }
        [Obsolete("", true)]
        public Guid CreditMoeinGuid { get; set; }
        public DateTime? DateSarresid { get; set; }

        public int Ordinal { get; set; }
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}
