/*
 * Models one ledger turnover row: amounts, quantities, document links and GUIDs, plus read-only
 * strings formatted for display. The product unit and the detail-account name are looked up lazily
 * through the injected IDalTurnover with DepId, so DalTurnover and DepId must be set before those
 * properties are read; without DalTurnover the unit stays null and the name stays empty. Derived
 * properties such as EnAsType, DiscountPercent, Tashkhis and the ForDisplay strings have empty
 * setters and are recomputed on every read. MapAsync copies one row into another field by field,
 * and MapListAsync hands a sequence to a shared helper with this row as the mapper.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities.Accounting
{
    #region GardeshTafsil (Async)


    public class GardeshTafsil : IGardeshTafsil, IHasGuid, IHasModified, IHasStatus,
        IHasJustGuid, IItemAsyncMapper<GardeshTafsil, GardeshTafsil>
    {

        /// <summary>
        /// Product details are supplied by the caller, not looked up here; its GuidVahed drives the
        /// PrdVahed lookup, and its Name and Code appear in DescForDisplay.
        /// </summary>
        private IProduct _PrdInfo;
        [XmlIgnore]
        [JsonIgnore]
        public IProduct PrdInfo
        {
            get => _PrdInfo;
            set => _PrdInfo = value;
        }

        private IPrdVahed _prdVahed = null;
        [XmlIgnore]
        [JsonIgnore]
        public IPrdVahed PrdVahed
        {
            get
            {
                // The lookup runs only while the cache is null. A found unit is kept, even if
                // PrdInfo changes later, while a null result (no DalTurnover or no match) is
                // retried on the next read. Guid.Empty is passed when PrdInfo or its GuidVahed is
                // missing.
                _prdVahed ??= DalTurnover?.GetPrdVahed(DepId, PrdInfo?.GuidVahed ?? Guid.Empty);
                return _prdVahed;
            }
            set => _prdVahed = value;
        }

        #region Constructor

        public GardeshTafsil()
        {

        }
        /// <summary>
        /// Only rows that have DalTurnover can resolve PrdVahed and TafsilItemName; the
        /// parameterless constructor leaves it null until it is assigned.
        /// </summary>
        public GardeshTafsil(IDalTurnover dalTurnover)
        {
            DalTurnover = dalTurnover;
        }

        #endregion

        #region Properties

        public int RowIndex { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Converted from Date on each read; the empty setter discards any assigned value.
        /// </summary>
        public string DateSh { get => Date.MiladiToCalture(); set { } }


        public Guid? DepotGuid { get; set; }

        public string Description { get; set; }
        /// <summary>
        /// برای سلسله مراتب اطلاعاتی مثلا سند فروش را به فاکتور فروش وصل می کند
        /// </summary>
        public Guid? AsGuid { get; set; }

        /// <summary>
        /// دارای دو قسمت می باشد
        ///  صدگان
        /// ده گان
        ///  یکان
        /// </summary>
        public short AsType { get; set; }
        /// <summary>
        /// Derives a Document from AsType. OrderPreBuy maps directly. Any other value above 99 is
        /// cut to its first two digits, and a result above 90 is then replaced by the second digit
        /// of AsType. E.g. 123 → 12; 951 → 95 → 5; 95 → 5; 45 stays 45. The cast does not check
        /// that the number is a defined member.
        /// </summary>
        public Document EnAsType
        {
            get
            {
                using (new JaegerMonitor())
                {
                    Document doc;
                    short tmpType = AsType;
                    try
                    {
                        if (AsType == (short)Document.OrderPreBuy)
                        {
                            doc = Document.OrderPreBuy;
                        }
                        else
                        {
                            if (AsType > 99)
                            {
                                tmpType = short.Parse(AsType.ToString().Substring(0, 2));
                            }

                            if (tmpType > 90)
                            {
                                tmpType = short.Parse(AsType.ToString().Substring(1, 1));
                            }

                            doc = (Document)tmpType;
                        }
                        return doc;
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        // The error is logged and rethrown, so readers such as DescForDisplay and
                        // MapAsync receive the exception.
                        throw;
                    }
                }
            }
            set { }
        }

        /// <summary>
        /// Stored on its own; it is not derived from AsType or EnAsType.
        /// </summary>
        public DocumentDet AsTypeEnum { get; set; }



        public decimal Debit { get; set; }
        public decimal Credit { get; set; }

        /// <summary>
        /// شماره سند
        /// </summary>
        /// 
        public int SanadNO { get; set; }
        /// <summary>
        /// 0=بسته شده
        /// 1=هنوز باز
        /// </summary>
        /// 
        public int SanadSt { get; set; }
        /// <summary>
        /// شماره سند فیزیکی و یا فاکتور و امثال آن
        /// </summary>
        /// 
        public string Serial { get; set; }


        /// <summary>
        /// فی سند را مشخص می کند
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// تخفیف را مشخص می کند
        /// </summary>
        public decimal Discount { get; set; }

        /// <summary>
        /// درصد تخفیف را مشخص می کند
        /// </summary>
        public decimal DiscountPercent
        {
            get
            {
                // The row total is Price × QT rounded to a whole number, and a zero or negative
                // total gives 0 so no division by zero occurs. E.g. Price 12,500, QT 4, Discount
                // 5,000 → total 50,000 → 10. Math.Round uses banker's rounding by default, so 2.5
                // becomes 2.
                decimal tmpRowSum = Math.Round(Price * QT, 0);
                if (tmpRowSum <= decimal.Zero)
                {
                    return decimal.Zero;
                }

                return Math.Round((new decimal(100) * Discount) / tmpRowSum, 0);
            }
            set { }
        }

        /// <summary>
        /// کد جایگزینی که می تواند بین ردیف های پیش فاکتور و فاکتور مشترک باشد
        /// </summary>
        public int Id2 { get; set; }
        public decimal QT { get; set; }
        public decimal QT2 { get; set; }
        public decimal Bazaryab { get; set; }
        public Guid? VGuid { get; set; }

        /// <summary>
        /// شبیه پیاس
        /// </summary>
        public Guid? PrdGuid { get; set; }
        public string SanadDesc { get; set; }
        public DateTime DateMoaser { get; set; }
        public string DateMoaserSh => DateMoaser.MiladiToCalture();
        public decimal Rem { get; set; }

        /// <summary>
        /// شبیه پیاس
        /// </summary>
        public Guid? DecimalGuid { get; set; }
        public string RowDesc { get; set; }

        public Guid MoeinGuid { get; set; }
        public Guid KolGuid { get; set; }
        public Guid UGuid { get; set; }
        public decimal DecimalPrice { get; set; }
        public decimal DecimalQt { get; set; }
        public Guid DetailGuid { get; set; }

        /// <summary>
        /// Chooses one of three fixed labels from the sign of Rem: negative, positive or zero. The
        /// setter discards values.
        /// </summary>
        public string Tashkhis
        {
            get
            {
                if (Rem < decimal.Zero)
                {
                    return "بد";
                }
                if (Rem > decimal.Zero)
                {
                    return "بس";
                }
                return "بی حساب";
            }
            set { }
        }

        /// <summary>
        /// Each new instance gets a fresh Guid; MapAsync overwrites it with the source row's Guid.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; }
        public bool IsChecked { get; set; }
        public decimal Sood { get; set; }
        public short DepId { get; set; }

        public bool Status { get; set; } = true;

        private string _TafsilItemName = "";
        [JsonIgnore]
        public string TafsilItemName
        {
            get
            {
                // Returns null when no TafsilGuid is set. Otherwise the name is fetched once and
                // cached. A failed lookup stores an empty string, which counts as not cached, so
                // later reads repeat the lookup. A non-empty assigned name is returned without any
                // lookup.
                if (TafsilGuid == null || TafsilGuid == Guid.Empty)
                    return null;
                if (string.IsNullOrEmpty(_TafsilItemName) && (TafsilGuid != null && TafsilGuid != Guid.Empty))
                    _TafsilItemName = DalTurnover?.GetTafsil(DepId, TafsilGuid.Value)?.Name ?? "";
                return _TafsilItemName;
            }
            set => _TafsilItemName = value;
        }

        [XmlIgnore]
        [JsonIgnore]
        public IDalTurnover DalTurnover { get; set; }
        public Guid? TafsilGuid { get; set; }

        public string RowSumForDisplay
        {
            // Shows the row's net amount without sign, e.g. Debit 1,500 and Credit 250 give 1,250.
            // N0 rounds away decimals and uses the current culture's group separator.
            get => Math.Abs(Credit - Debit).ToString("N0");
            set { }
        }

        public string vahedForDisplay
        {
            // Reading this can trigger the PrdVahed lookup.
            get => PrdVahed?.Name ?? "";
            set { }
        }

        public string DescForDisplay
        {
            get
            {
                try
                {
                    // With a product, the text is " ( Name - Code ) " followed by RowDesc. Without
                    // one, rows whose EnAsType is Mandeh get a fixed label, and other rows show
                    // RowDesc or an empty string.
                    if (PrdInfo != null)
                    {
                        string vahedName = PrdInfo.Name ?? "";
                        string tmpCode = PrdInfo.Code.ToString() ?? "";
                        string tmpCodeName = $" ( {vahedName} - {tmpCode} )";
                        string tmpData = $"{tmpCodeName} {RowDesc}";
                        return tmpData;
                    }
                    else
                    {
                        if ((short)EnAsType == (short)Document.Mandeh)
                        {
                            return "مانده از قبل (-)";
                        }
                        return RowDesc ?? "";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one rethrown by EnAsType, is logged, and null is
                    // returned in place of text.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }

            set { }
        }


        public string CreditForDisplay { get => Credit.ToString("N0"); set { } }

        public string DebitForDisplay { get => Debit.ToString("N0"); set { } }

        public string DiscountForDisplay { get => Discount.ToString("N0"); set { } }

        public string PriceForDisplay { get => Price.ToString("N0"); set { } }

        public string RemForDisplay
        {
            get
            {
                // Shows Rem without its sign, e.g. -3,200 → 3,200; Tashkhis carries the sign.
                decimal tmpValue = Rem;
                if (tmpValue < 0)
                {
                    tmpValue *= (-1);
                }
                return tmpValue.ToString("N0");
            }
            set { }
        }

        #endregion

        #region Map Async

        /// <summary>
        /// Copies source into destination, creating a new row when destination is null, and returns
        /// it as an already completed task. A null source yields null even when a destination is
        /// passed, and that destination is left untouched.
        /// </summary>
        public Task<GardeshTafsil> MapAsync(string contextGuid,
GardeshTafsil source, GardeshTafsil destination = null, string tranName = ""
, System.Threading.CancellationToken token = default)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return Task.FromResult(destination);
                }
                if (destination == null)
                {
                    destination = new GardeshTafsil();
                }

                destination.Date = source.Date;
                destination.DateSh = source.DateSh;
                

                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                
                // EnAsType has an empty setter, so this line only reads source.EnAsType; the
                // destination derives its own value from the AsType copied above. If the read
                // throws, the catch logs it and no later field is copied.
                destination.EnAsType = source.EnAsType;
                destination.AsTypeEnum = source.AsTypeEnum;



                destination.Debit = source.Debit;
                destination.Credit = source.Credit;

                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;


                destination.Price = source.Price;
                destination.Discount = source.Discount;

                // This has no effect on the destination, which computes its own percentage from
                // Price, Discount and QT whenever it is read.
                destination.DiscountPercent = source.DiscountPercent;

                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.DateMoaser = source.DateMoaser;
                

                destination.Rem = source.Rem;
                destination.RowIndex = source.RowIndex;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;

                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.DecimalPrice = source.DecimalPrice;
                destination.DecimalQt = source.DecimalQt;
                destination.DetailGuid = source.DetailGuid;
                // PrdInfo and DalTurnover are references, so both rows share the same product
                // object and data-access instance.
                destination.PrdInfo = source.PrdInfo;
                destination.DalTurnover = source.DalTurnover;


                destination.Tashkhis = source.Tashkhis;



                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.IsChecked = source.IsChecked;


                destination.Sood = source.Sood;
                destination.DepId = source.DepId;


                // The cached name is copied first. The next line reads source.TafsilItemName,
                // which may run a lookup on the source, and stores whatever comes back.
                destination._TafsilItemName = source._TafsilItemName;
                destination.TafsilItemName = source.TafsilItemName;


                destination.TafsilGuid = source.TafsilGuid;
                // These display properties have empty setters, so the assignments only evaluate
                // the source getters, which may run lookups (vahedForDisplay) or log errors
                // (DescForDisplay).
                destination.RowSumForDisplay = source.RowSumForDisplay;
                destination.vahedForDisplay = source.vahedForDisplay;
                destination.DescForDisplay = source.DescForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;

                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DiscountForDisplay = source.DiscountForDisplay;


                destination.PriceForDisplay = source.PriceForDisplay;

                destination.RemForDisplay = source.RemForDisplay;

            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown; the partly filled destination is still
                // returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return Task.FromResult(destination);
        }

        public Task<List<GardeshTafsil>> MapListAsync(string contextGuid,
          System.Collections.Generic.IEnumerable<GardeshTafsil> source,
          List<GardeshTafsil> destination = null, string tranName = "",
          CancellationToken token = default)
        {
            // Passes this instance as the item mapper to MapperUtilities.MapListAsync.
            return MapperUtilities.MapListAsync(source, contextGuid, this, destination, tranName, 20);
        }
        #endregion
    }
    

    #endregion
}
