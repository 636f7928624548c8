/*
 * Defines a product record that also handles product packets on a connection. Its price,
 * percentage and unit fields carry their own rules: price setters pass through FixDecimal,
 * percentage getters read out-of-range values as zero, and unit helpers match a Guid against three
 * optional alternate units. The static Generate methods turn products, Guids or save responses
 * into Packet lists tagged with PacketType.Product and a ProductActions code. DataReceived takes
 * an incoming Packet, reads its action code and raises the matching event. Dispose clears the
 * events and the relation, barcode and type lists, and after that DataReceived refuses to run.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace PacketParser.Entities
{

    [Serializable]
    public partial class WebProduct : Serializable<WebProduct>, IProduct, IProductCompact, IHasGuid, IHasModified, IHasStatus, IHasJustGuid, IReceiver, ISyncFromClient2Server<WebProduct>, IDeliverableEntity, IEditableDelivery, INpDisposable, IDisposable
    {
        #region IHasGuid

        /// <summary>
        /// DataReceived raises these six events, one per incoming action, and Dispose sets every
        /// one of them to null, so a disposed instance no longer reaches earlier subscribers.
        /// </summary>
        public event Func<object, ConnectionEventArgs<ProductReadEventArgs>, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebProduct>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebProduct>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebProduct>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;

        #endregion


        #region Fields
        public int Id { get; set; }
        public EnProductType Type { get; set; }
        public string IdProduct { get; set; }//code
        [Obsolete]
        public string VahedName { get; set; }
        public short VahedId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        [Obsolete("please use GuidGroup")]
        public short IdGroup { get; set; }
        decimal _buy1 = 0;
        /// <summary>
        /// Every price setter from Buy1 to Sell8 stores what FixDecimal returns for the same fixed
        /// arguments, so reading a price back can give a normalised value rather than the raw
        /// input; each backing field starts at zero.
        /// </summary>
        public decimal Buy1 { get => _buy1; set => _buy1 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _buy2 = 0;
        public decimal Buy2 { get => _buy2; set => _buy2 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _buy3 = 0;
        public decimal Buy3 { get => _buy3; set => _buy3 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _sell1 = 0;
        public decimal Sell1 { get => _sell1; set => _sell1 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _sell2 = 0;
        public decimal Sell2 { get => _sell2; set => _sell2 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _sell3 = 0;
        public decimal Sell3 { get => _sell3; set => _sell3 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _sell4 = 0;
        public decimal Sell4 { get => _sell4; set => _sell4 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _sell5 = 0;
        public decimal Sell5 { get => _sell5; set => _sell5 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _sell6 = 0;
        public decimal Sell6 { get => _sell6; set => _sell6 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _sell7 = 0;
        public decimal Sell7 { get => _sell7; set => _sell7 = PacketParser.Text.FixDecimal(value, 18, 3); }
        decimal _sell8 = 0;
        public decimal Sell8 { get => _sell8; set => _sell8 = PacketParser.Text.FixDecimal(value, 18, 3); }
        public string Pic { get; set; }
        public decimal Height { get; set; }
        public decimal Width { get; set; }
        public decimal Length { get; set; }

        public string TaxCode { get; set; }
        public string TaxName { get; set; }




        /// <summary>
        /// Backing list for Types; Dispose sets it to null through the Types setter.
        /// </summary>
        List<Guid> types;
        public List<Guid> Types
        {
            get
            {
                // If the list has at least one entry but not this product's own Guid, the getter
                // appends Guid to the stored list before returning it, so reading Types changes
                // state. Example: types = [A] and Guid = G gives [A, G] on the first read and
                // still [A, G] later. A null or empty list is returned as it is.
                if (types != null && types.Any() && types.Count(c=>c== Guid)==0)
                {
                    types.Add(Guid);
                }
                return types;
            }
            set
            {
                types = value;
            }
        }
        public decimal Weight { get; set; }//وزن
        public string T1 { get; set; }
        public string T2 { get; set; }
        public string T3 { get; set; }
        public string T4 { get; set; }
        public string T5 { get; set; }
        public string T6 { get; set; }
        public string T7 { get; set; }
        public string T8 { get; set; }
        /// <summary>
        /// Reads and writes Mojodi directly, so C4 and Mojodi always hold the same value,
        /// DepotDefault on a new instance.
        /// </summary>
        public ProductMojodiSt C4 { get => Mojodi; set => Mojodi = value; }

        decimal _BAZARYABPERCENT = 0;
        /// <summary>
        /// The value is stored as assigned but read back as zero when it lies outside 0 to 100.
        /// Example: a stored -5 or 100.5 reads 0, while 0 and 100 are returned unchanged.
        /// BPercent2, BPercent3, BPercent4 and DiscountPercent follow the same rule.
        /// </summary>
        public decimal BPercent1 { get => (_BAZARYABPERCENT < 0 || _BAZARYABPERCENT > decimal.Parse("100")) ? 0 : _BAZARYABPERCENT; set => _BAZARYABPERCENT = value; }



        /// <summary>
        /// True only when V2Guid, V3Guid and V4Guid are each null or Guid.Empty, with null folded
        /// into Guid.Empty first. Unlike IsMultiVahed, an alternate unit equal to GuidVahed still
        /// makes this false.
        /// </summary>
        public bool IsSimple()
        {
            return (V2Guid ?? Guid.Empty) == Guid.Empty && (V3Guid ?? Guid.Empty) == Guid.Empty && (V4Guid ?? Guid.Empty) == Guid.Empty;
        }
        decimal _Discount_Percent = 0;
        /// <summary>
        /// Same range rule as BPercent1: an assigned 120 stays in the field but reads as 0.
        /// </summary>
        public decimal DiscountPercent { get => (_Discount_Percent < 0 || _Discount_Percent > decimal.Parse("100")) ? 0 : _Discount_Percent; set => _Discount_Percent = value; }

        public PayementType PayementType { get; set; }
        public string GroupName { get; set; }
        public decimal Amount { get; set; }

        public bool IsTax { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal AvarezPercent { get; set; }
        public DateTime Modified { get; set; }
        public bool ScaleSt { get; set; }
        decimal _BPercent2 = 0;
        public decimal BPercent2 { get => (_BPercent2 < 0 || _BPercent2 > decimal.Parse("100")) ? 0 : _BPercent2; set => _BPercent2 = value; }
        decimal _BPercent3 = 0;
        public decimal BPercent3 { get => (_BPercent3 < 0 || _BPercent3 > decimal.Parse("100")) ? 0 : _BPercent3; set => _BPercent3 = value; }
        decimal _BPercent4 = 0;
        /// <summary>
        /// The two bounds are tested in reverse order, which gives the same result as the other
        /// percentage getters.
        /// </summary>
        public decimal BPercent4 { get => (_BPercent4 > decimal.Parse("100") || _BPercent4 < 0) ? 0 : _BPercent4; set => _BPercent4 = value; }
        public long Code { get; set; }
        public short V2Id { get; set; }
        public short V3Id { get; set; }
        public short V4Id { get; set; }

        public decimal V2Qt { get; set; }
        public decimal V3Qt { get; set; }
        public decimal V4Qt { get; set; }
        public decimal Score { get; set; }
        public decimal Sell1Qt { get; set; }
        public decimal Sell2Qt { get; set; }
        public decimal Sell3Qt { get; set; }
        public decimal Sell4Qt { get; set; }
        public decimal Sell5Qt { get; set; }
        public decimal Sell6Qt { get; set; }
        public decimal Sell7Qt { get; set; }
        public decimal Sell8Qt { get; set; }
        public bool Special { get; set; }
        public decimal SellSood1 { get; set; }
        public decimal SellSood2 { get; set; }
        public decimal SellSood3 { get; set; }
        public decimal SellSood4 { get; set; }
        public decimal SellSood5 { get; set; }
        public decimal SellSood6 { get; set; }
        public decimal SellSood7 { get; set; }
        public decimal SellSood8 { get; set; }
        public decimal SellKasr1 { get; set; }
        public decimal SellKasr2 { get; set; }
        public decimal SellKasr3 { get; set; }
        public decimal SellKasr4 { get; set; }
        public decimal SellKasr5 { get; set; }
        public decimal SellKasr6 { get; set; }
        public decimal SellKasr7 { get; set; }
        public decimal SellKasr8 { get; set; }
        public bool IsSerial { get; set; }
        public decimal BuyLast { get; set; }
        public decimal KardexPrice { get; set; }
        public bool AutoSellSt { get; set; }
        /// <summary>
        /// Dispose sets this list to null.
        /// </summary>
        public List<WebPrdAnbarRelation> PrdAnbarRelation { get; set; }

        List<WebBarcode> barcodes;
        /// <summary>
        /// The getter returns a fresh copy made by ToList, so adding to or removing from the
        /// returned list leaves the stored barcodes unchanged; assign a new list through the setter
        /// to change them. A null backing list reads as null.
        /// </summary>
        public List<WebBarcode> PrdBarcode { get => barcodes?.ToList(); set => barcodes = value; }
        /// <summary>
        /// Declared with new, so it hides any inherited member of the same name. Each constructed
        /// instance gets a random Guid, which JSON deserialisation replaces when the payload
        /// carries one.
        /// </summary>
        public new Guid Guid { get; set; } = Guid.NewGuid();
        public Guid GuidGroup { get; set; }
        public Guid GuidVahed { get; set; }
        public Guid? V2Guid { get; set; }
        public Guid? V3Guid { get; set; }
        public List<string> ImageListData { get; set; }
        public Guid? V4Guid { get; set; }

        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime ResetTime { get; set; }

        public string Tags { get; set; }

        /// <summary>
        /// DeliveryDate and DeliveryId are left out of JSON, so a deserialised copy holds their
        /// defaults.
        /// </summary>
        [JsonIgnore]
        public DateTime? DeliveryDate { get; set; }
        [JsonIgnore]
        public int DeliveryId { get; set; }

        /// <summary>
        /// Version and ClientVersion start at zero and nothing in this class changes them.
        /// </summary>
        public int Version { get; set; } = 0;
        public int ClientVersion { get; set; } = 0;

        /// <summary>
        /// Maps sell2 to sell8 onto Sell2 to Sell8. sell1 and any other value, including one the
        /// enum does not name, fall to the default branch and return Sell1. Example:
        /// GetPrice((EnPriceType)99) returns Sell1.
        /// </summary>
        public decimal GetPrice(PacketParser.Entities.EnPriceType level)
        {
            switch (level)
            {
                case PacketParser.Entities.EnPriceType.sell2:
                    return this.Sell2;
                case PacketParser.Entities.EnPriceType.sell3:
                    return this.Sell3;
                case PacketParser.Entities.EnPriceType.sell4:
                    return this.Sell4;
                case PacketParser.Entities.EnPriceType.sell5:
                    return this.Sell5;
                case PacketParser.Entities.EnPriceType.sell6:
                    return this.Sell6;
                case PacketParser.Entities.EnPriceType.sell7:
                    return this.Sell7;
                case PacketParser.Entities.EnPriceType.sell8:
                    return this.Sell8;
                default:
                    return this.Sell1;
            }
        }

        public List<Guid> ProductAttributeGuids { get; set; }

        public string Sku { get; set; }
        public string Slug { get; set; }

        public Guid? TolidFormulaGuid { get; set; }
        #endregion

        #region Handle Protocol
        #region Generate Packet
        /// <summary>
        /// Builds one packet whose Args hold, in order, the ReadRequest action code as text and a
        /// JSON array with a single ProductReadEventArgs carrying the filters. The ReadRequest
        /// branch of DataReceived reads Args[1] back using this layout. Each call gets a new
        /// packetReferenceId and partition 0, and errors are logged and then rethrown.
        /// </summary>
        public static PacketParser.Packet GenerateReadRequest(List<Guid> ProductGuids, DateTime? modified = default, List<Guid> GroupGuids = null)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var param = new List<String>();
                    param.Add(((int)ProductActions.ReadRequest).ToString());
                    var prms = new List<ProductReadEventArgs>
                {
                    new ProductReadEventArgs{ Modified= modified, ProductGuids= ProductGuids , GroupGuids= GroupGuids}
                };
                    param.Add(JsonConvert.SerializeObject(prms));
                    return new PacketParser.Packet(PacketParser.Entities.PacketType.Product, (short)ProductActions.ReadRequest, args: param.ToArray(),
                        packetReferenceId: Guid.NewGuid(),
                        partitionId: 0);
                }
                catch (Exception exr)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                    throw;
                }
            }
        }
        public static List<Packet> GenerateReadResponse(IEnumerable<WebProduct> items, int partitionId, bool isSync = false)
        {
            // A null or empty sequence throws before the try block, so that case is not logged. A
            // failure while building packets is logged and returns null instead. Callers therefore
            // need to handle both an exception and a null result.
            if (items == null || items.Count() <= 0)
                throw new System.NullReferenceException();
            using (new JaegerMonitor())
            {
                try
                {
                    return items?.GeneratePackets(PacketType.Product, (short)ProductActions.ReadResponse, partitionId: partitionId, isSync: isSync);
                }
                catch (Exception exr)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                    return null;
                }
            }
        }
        /// <summary>
        /// Deletes by Guid; the overload below takes whole products. Both throw on null or empty
        /// input from inside the try, so the exception is logged and then rethrown. Both pass
        /// isSync false and deliveryRequest true.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> products, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (products == null || (products != null && products.Count() == 0))
                        throw new System.NullReferenceException();
                    return products?.GeneratePackets(PacketType.Product, (short)ProductActions.DeleteRequest, isSync: false, partitionId: partitionId, deliveryRequest: true);
                }
                catch (Exception exr)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                    throw;
                }
            }
        }
        /// <summary>
        /// Same checks and packet settings as the Guid overload, but it sends the product objects
        /// themselves.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebProduct> products, int partitionId)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (products == null || (products != null && products.Count() == 0))
                        throw new System.NullReferenceException();
                    return products?.GeneratePackets(PacketType.Product, (short)ProductActions.DeleteRequest, isSync: false, partitionId: partitionId, deliveryRequest: true);
                }
                catch (Exception exr)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                    throw;
                }
            }
        }

        /// <summary>
        /// Null or empty input is rejected outside the try, so this NullReferenceException, with
        /// the message "products", reaches the caller without being logged. The debug description
        /// lists each product as Guid/Name, and a null Name still contributes "guid/". Delivery
        /// tracking is on unless deliveryRequest is false. Failures while building packets are
        /// logged and yield null.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebProduct> products, int partitionId, bool deliveryRequest = true)
        {
            using (new JaegerMonitor())
            {
                if (products == null || !products.Any())
                    throw new NullReferenceException(nameof(products));

                try
                {
                    var descFormat = Utilities.GenerateDebugDescription(products.Select((p) => $"{p.Guid}/{p.Name}"));
                    return products?.GeneratePackets(PacketType.Product, (short)ProductActions.SaveRequest, partitionId: partitionId, deliveryRequest: deliveryRequest, debugDescription: descFormat);
                }
                catch (Exception exr)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                    return null;
                }
            }

        }
        /// <summary>
        /// Each response appears in the debug description as Guid, SaveResultStatus and Message. No
        /// partition is passed here. Empty input throws without being logged, and build failures
        /// are logged and return null.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new JaegerMonitor())
            {
                if (responses == null || (responses != null && responses.Count() == 0))
                    throw new System.NullReferenceException();

                try
                {
                    var descFormat = Utilities.GenerateDebugDescription(responses.Select((p) => $"Guid:{p.Guid}/Success:{p.SaveResultStatus}/{p.Message}"));
                    return responses?.GeneratePackets(PacketType.Product, (short)ProductActions.SaveResponse, debugDescription: descFormat);
                }
                catch (Exception exr)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                    return null;
                }
            }
        }
        /// <summary>
        /// There is no empty check. A null sequence skips GeneratePackets through ?. and returns
        /// null, and any exception is logged and also ends in null, so a null result does not say
        /// which of the two happened. The Count() in the description enumerates the sequence a
        /// second time.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebProduct> products)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    return products?.GeneratePackets(PacketType.Product, (short)ProductActions.Reset, deliveryRequest: true, debugDescription: $"Count:{products?.Count()}");
                }
                catch (Exception exr)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                }
                return null;
            }
        }
        #endregion
        #region helper method
        /// <summary>
        /// The cast does not reject codes that ProductActions does not define. ToString then
        /// returns the number as text, for example "99" for an undefined 99. If anything throws,
        /// the error is logged and the caller gets Error(n).
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var prms = (ProductActions)action;
                return prms.ToString();
            }
            catch (Exception exr)
            {
                WebErrorLog.Instance.StartLog(exr);
                return $"Error({action})";
            }
        }

        /// <summary>
        /// Casts the same way, going through int, and then asks GetDisplay for the display text.
        /// Any exception from that lookup is logged and the caller gets Error(n), for example
        /// Error(7).
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return (((ProductActions)(int)action).GetDisplay());
            }
            catch (Exception exr)
            {
                WebErrorLog.Instance.StartLog(exr);
                return $"Error({action})";
            }
        }
        #endregion
        #region Data Transmitted Recived




        /// <summary>
        /// Entry point for incoming product packets. The action code picks one event, whose
        /// handlers run through Utilities.RaiseEvent with the connection's cancellation token. A
        /// call after Dispose throws ObjectDisposedException before anything else. Apart from that
        /// and OperationCanceledException, every error, including a missing handler or an unknown
        /// action, is logged by the outer catch, and the method then completes normally.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
                throw new System.ObjectDisposedException(GetType().Name);

            using (var monitor = new JaegerMonitor())
            {
                try
                {
                    switch ((ProductActions)pack.PacketActions)
                    {
                        case ProductActions.SaveRequest:
                            {
                                // Handlers must be attached before packets arrive. Without one,
                                // this exception is caught by the outer catch and only logged, so
                                // the request goes no further.
                                if (OnSaveRequest == null)
                                {
                                    throw new Exception("there is no eventHandller for WebProduct.OnSaveRequest");
                                }

                                var a = new ConnectionEventArgs<WebProduct>(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveRequest, this, a, connection.cancellationToken);
                                break;
                            }
                        case ProductActions.SaveResponse:
                            {
                                if (OnSaveResponse == null)
                                {
                                    throw new Exception("there is no eventHandller for WebProduct.SaveResponse");
                                }
                                var a = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                                await Utilities.RaiseEvent(OnSaveResponse, this, a, connection.cancellationToken);
                                break;
                            }
                        case ProductActions.ReadRequest:
                            {
                                if (OnReadRequest == null)
                                {
                                    throw new Exception("there is no eventHandller for WebProduct.ReadRequest");
                                }
                                var a = new ConnectionEventArgs<ProductReadEventArgs>(pack, connectionUniqueId, connection);
                                // Args[1] carries the JSON list written by GenerateReadRequest.
                                // The deserialised list is put in ConnectionData, so handlers read
                                // the Modified, ProductGuids and GroupGuids filters from there.
                                a.ConnectionData = pack.Args[1].FromJson<List<ProductReadEventArgs>>();
                                await Utilities.RaiseEvent(OnReadRequest, this, a, connection.cancellationToken);
                                break;
                            }
                        case ProductActions.ReadResponse:
                            {
                                // One subscriber on either event is enough to pass this check;
                                // pack.IsSynced then decides whether OnSync or OnReadResponse is
                                // raised.
                                if (OnReadResponse == null && OnSync == null)
                                {
                                    throw new Exception("there is no eventHandller for WebProduct.ReadResponse");
                                }

                                var a = new ConnectionEventArgs<WebProduct>(pack, connectionUniqueId, connection);
                                // Handler failures are logged here rather than by the outer catch.
                                // Cancellation is rethrown so it still leaves the method.
                                try
                                {
                                    if (pack.IsSynced)
                                    {
                                        await Utilities.RaiseEvent(OnSync, this, a, connection.cancellationToken);
                                    }
                                    else
                                    {
                                        await Utilities.RaiseEvent(OnReadResponse, this, a, connection.cancellationToken);
                                    }
                                }
                                catch (OperationCanceledException) { throw; }
                                catch (Exception exr)
                                {
                                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                                }
                                break;
                            }
                        case ProductActions.DeleteRequest:
                            {
                                if (OnDeletedRequest == null)
                                {
                                    throw new Exception("there is no eventHandller for WebProduct.DeleteRequest");
                                }
                                // As with ReadResponse, handler errors are logged locally and
                                // cancellation passes through.
                                var a = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection);
                                try
                                {
                                    await Utilities.RaiseEvent(OnDeletedRequest, this, a, connection.cancellationToken);
                                }
                                catch (OperationCanceledException) { throw; }
                                catch (Exception exr)
                                {
                                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                                }
                                break;
                            }
                        default:
                            // An undefined action code ends here, and the outer catch logs the
                            // exception without rethrowing it.
                            throw new Exception($"action({pack.PacketActions}) is not defined!");
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception exr)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exr);
                }
            }
        }

        #endregion
        #endregion
        #region IDisposable
        /// <summary>
        /// Set once by Dispose(bool) and never cleared.
        /// </summary>
        bool _isDisposed = false;
        /// <summary>
        /// Reports disposed when either the base or this class has been disposed. It is kept out of
        /// JSON and XML so it is never serialised.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public bool IsDisposed => base.IsDisposed || _isDisposed;

        public override void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// The flag is set first, so a second call returns at once and this method calls the base
        /// disposal only once. The events and the relation, barcode and type lists are cleared
        /// whatever disposing is, and base.Dispose is given true. Errors are logged and swallowed,
        /// so Dispose does not throw.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if (_isDisposed)
                    return;
                _isDisposed = true;
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSaveRequest != null)
                    OnSaveRequest = null;
                if (OnSaveResponse != null)
                    OnSaveResponse = null;
                if (OnSync != null)
                    OnSync = null;
                if (OnDeletedRequest != null)
                    OnDeletedRequest = null;
                if (PrdAnbarRelation != null)
                    PrdAnbarRelation = null;
                if (barcodes != null)
                    barcodes = null;

                // Goes through the Types setter, which only assigns the field, so the getter's
                // append does not run.
                if (types != null)
                    Types = null;

                base.Dispose(true);
            }
            catch (Exception exr)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exr);
            }
        }

        #endregion
        #region ISyncFromClient2Server

        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string FullTextIndexOnAllFields
        {
            // Joins name, description, code and T1 to T8 with single spaces, except for a double
            // space after IdProduct, and ends with a space. Null parts add nothing but their
            // separators stay: a product with only Name "A" gives "A" followed by twelve spaces.
            // It is not serialised.
            get => this.Name + " " + this.Description + " " + this.IdProduct + "  " + T1 + " " + T2 + " " + T3 + " " + T4 + " " + T5 + " " + T6 + " " + T7 + " " + T8 + " ";
        }
        /// <summary>
        /// Checks V2Guid, V3Guid and V4Guid in that order, and the first match returns its
        /// quantity. A null alternate never equals the argument. Example: V3Guid = g and V3Qt = 12
        /// gives 12 for g, and any unmatched Guid, including the base unit's, gives 1.
        /// </summary>
        public decimal GetVahedQuantity(Guid prdVahedGuid)
        {
            if (V2Guid == prdVahedGuid)
            {
                return V2Qt;
            }

            if (V3Guid == prdVahedGuid)
            {
                return V3Qt;
            }

            if (V4Guid == prdVahedGuid)
            {
                return V4Qt;
            }

            return decimal.One;
        }

        #endregion


        #region New
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public string FullTextIndexOnNameAndCodeFields
        {
            // Name and code separated by one space; if both are null the result is a single space.
            get => this.Name + " " + this.IdProduct;
        }


        /// <summary>
        /// Kept out of JSON and XML, so a received copy holds 0.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        public decimal OrderPoint { get; set; } = 0;
        public string TechnicalInfoTitle1 { get; set; }
        public string TechnicalInfoTitle2 { get; set; }
        public string TechnicalInfoTitle3 { get; set; }
        public string TechnicalInfoTitle4 { get; set; }
        public string TechnicalInfoTitle5 { get; set; }
        public string TechnicalInfoTitle6 { get; set; }
        public string TechnicalInfoTitle7 { get; set; }
        public string TechnicalInfoTitle8 { get; set; }
        public DateTime? SendToServerDate { get; set; } = null;
        public Guid? MasterGuid { get; set; }
        public short PartitionId { get; set; }
        public decimal RegularPrice { get; set; }

        /// <summary>
        /// True as soon as one of V2Guid, V3Guid or V4Guid is set and differs from GuidVahed.
        /// Example: V2Guid equal to GuidVahed with V3Guid and V4Guid null gives false, while adding
        /// a different V4Guid gives true.
        /// </summary>
        public bool IsMultiVahed()
        {
            if ((V2Guid ?? Guid.Empty) != Guid.Empty && (V2Guid ?? Guid.Empty) != this.GuidVahed)
                return true;
            if ((V3Guid ?? Guid.Empty) != Guid.Empty && (V3Guid ?? Guid.Empty) != this.GuidVahed)
                return true;
            if ((V4Guid ?? Guid.Empty) != Guid.Empty && (V4Guid ?? Guid.Empty) != this.GuidVahed)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// These text fields start as empty strings rather than null.
        /// </summary>
        public string FullContent { get; set; } = "";
        public string QuickText { get; set; } = "";
        public string Keywords { get; set; } = "";
        public string MetaDesc { get; set; } = "";
        public string OtherPics { get; set; } = "";
        /// <summary>
        /// Takes the local time when the object is constructed; deserialisation replaces it when
        /// the payload carries a value.
        /// </summary>
        public DateTime CreateDate { get; set; } = DateTime.Now;

        /// <summary>
        /// The two delivery messages are excluded from JSON and stay on the side that set them.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DeliveryMessage { get; set; } = "";
        [Newtonsoft.Json.JsonIgnore]
        public string DeliveryShortMessage { get; set; } = "";
        /// <summary>
        /// The initializer makes new instances active, and the attribute states the same default
        /// for serialisers that read it.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        public ProductMojodiSt Mojodi { get; set; } = ProductMojodiSt.DepotDefault;
        /// <summary>
        /// Excluded from JSON, so each side keeps its own value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string HostRefrenced { get; set; } = "";

        #region IEditableDelivery
        public Task<BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "") => throw new NotImplementedException();
        public Task<BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName) => throw new NotImplementedException();
        public Task<BusinessLayer.ReturnedSaveFuncInfo> ResendNotSents(string contextGuid, CancellationToken token, string tranName, short maxparalelTask) => throw new NotImplementedException();
        #endregion
    }
}
