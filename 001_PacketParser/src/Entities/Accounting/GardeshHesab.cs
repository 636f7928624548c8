/*
 * Builds account turnover rows from accounting detail records. GetFromSanadDetail walks the
 * details in order and merges consecutive items of the same document into one GardeshHesab through
 * AddItem, carrying a running remainder into each following row. The remaining members format
 * amounts and labels for display; several load related product, unit, detail-account and user data
 * through DalTernover, which must be set before those getters are read. PrdInfo and
 * AutoDescriptionShort start background loads that raise PropertyChanged when they finish, so a
 * first read can return less than a later one. Most computed properties have empty setters, so
 * they serialize out but ignore incoming values.
 */
using Newtonsoft.Json;
using PacketParser.Assistance;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Accounting;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities.Accounting
{
    public class GardeshHesab : IGardeshHesab, INotifyPropertyChanged
    {
        /// <summary>
        /// Cancelled and replaced on each PrdInfo read that starts a load, so an earlier pending
        /// load stops at its cancellation check.
        /// </summary>
        private CancellationTokenSource _prdInfoToken;
        public event PropertyChangedEventHandler PropertyChanged;
        private DateTime _Date = DateTime.Now;
        /// <summary>
        /// Remainder of all earlier rows, set only by the private constructor; Rem is this value
        /// plus Credit minus Debit.
        /// </summary>
        private readonly decimal _remFromLastRecord;
        /// <summary>
        /// Party suffix filled by LoadSanadPrintAsync; while it is empty, each AutoDescriptionShort
        /// read starts another load.
        /// </summary>
        private string _sanadPrintDesc = "";
        private CancellationTokenSource _loadSanadPrintToken;
        private IProduct _PrdInfo;
        string userName;
        private ITafsil tafsil;
        /// <summary>
        /// Raw backing value; TafsilGuid reports Guid.Empty as null.
        /// </summary>
        private Guid? _tafsilGuid;
        private IPrdVahed _prdVahed;

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// Detail items merged into this row; kept out of JSON and XML, which get the TafsiliItems
        /// string instead.
        /// </summary>
        [JsonIgnore, System.Xml.Serialization.XmlIgnore]
        public List<GardeshTafsil> LstTafsiliItems { get; set; }
            = new List<GardeshTafsil>();

        public GardeshHesab()
        {
        }
        /// <summary>
        /// Starts a row with a zero carried remainder; GetFromSanadDetail uses it only for its
        /// placeholder first row.
        /// </summary>
        public GardeshHesab(IDalTurnover iDalTurnover, int rowIndex)
        {
            this.DalTernover = iDalTurnover;
            this.RowIndex = rowIndex;
        }
        /// <summary>
        /// Used by GetFromSanadDetail to chain rows, so that each row's Rem continues from the
        /// previous rows' net.
        /// </summary>
        private GardeshHesab(IDalTurnover iDalTurnover, decimal remaining, int rowIndex) : base()
        {
            using (var jm = new JaegerMonitor())
                try
                {
                    this.DalTernover = iDalTurnover;
                    _remFromLastRecord = remaining;
                    this.RowIndex = rowIndex;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }
        /// <summary>
        /// The getter clamps out-of-range dates and writes the result back: before 1900-01-01
        /// becomes 2000-01-01 (so default(DateTime) reads as 2000-01-01), and after 2100-01-01
        /// becomes the current time.
        /// </summary>
        public DateTime Date
        {
            get
            {
                if (this._Date < new DateTime(1900, 1, 1))
                {
                    this._Date = new DateTime(2000, 1, 1);
                }
                else if (this._Date > new DateTime(2100, 1, 1))
                {
                    this._Date = DateTime.Now;
                }
                return this._Date;
            }
            set
            {
                this._Date = value;
            }
        }
        /// <summary>
        /// Empty when SanadNO is 0, unless the type is one of the five listed document types;
        /// otherwise the date converted by Calendar.MiladiToCalture. The setter ignores its value.
        /// </summary>
        public string DateSh
        {
            get
            {
                if (SanadNO == 0 && (AsType != Document.PishFactor
                && AsType != Document.AmaniKhoroj
                && AsType != Document.AmaniVorod
                && AsType != Document.Note
                && AsType != Document.OrderPreBuy
                    ))
                    return "";
                return Calendar.MiladiToCalture(Date);
            }
            set
            {

            }
        }
        public Guid DetailGuid
        { get; set; }
        public Guid DepotGuid
        { get; set; }
        public string Description
        { get; set; }
        public Guid? AsGuid
        { get; set; }
        public Document AsType
        { get; set; }

        [System.Xml.Serialization.XmlIgnore, JsonIgnore]
        public IDalTurnover DalTernover { get; set; }
        /// <summary>
        /// JSON form of LstTafsiliItems; assigning to it does nothing.
        /// </summary>
        public string TafsiliItems
        {
            get { return Json.ToStringJson(LstTafsiliItems, false); }
            set { }
        }
        /// <summary>
        /// OrderBuy and OrderBackBuy always count; OrderBackSell counts only with Credit above 0
        /// and OrderSell only with Debit above 0.
        /// </summary>
        public bool IsFactor
        {
            get
            {
                if ((AsType == Document.OrderBackSell && Credit > 0)
                    || AsType == Document.OrderBackBuy
                    || ((AsType == Document.OrderSell && Debit > 0) || AsType == Document.OrderBuy))
                    return true;
                else
                    return false;
            }
            set
            { }
        }
        /// <summary>
        /// Label built from the document type and numbers, with the party suffix appended once
        /// loaded; None and Note return SanadDesc alone. An exception is logged and yields null.
        /// </summary>
        public string AutoDescriptionShort
        {
            get
            {
                try
                {
                    // 1- load desc
                    if (string.IsNullOrEmpty(_sanadPrintDesc))
                    {
                        // Cancelling the earlier token makes that load return after its delay,
                        // leaving only the newest one to query.
                        this._loadSanadPrintToken?.Cancel();
                        this._loadSanadPrintToken = new CancellationTokenSource();
                        var token = this._loadSanadPrintToken.Token;
                        // Not awaited: this read returns without the suffix, and later reads
                        // include it after the load stores it.
                        _ = LoadSanadPrintAsync(token);
                    }

                    string isSE = "";
                    switch (AsType)
                    {
                        case Document.None:
                        case Document.Note:
                            return SanadDesc;
                        case Document.EftetaheHesab:
                            isSE = "انتقال اول دوره";
                            break;
                        case Document.CheckSanad:
                            // Cheque documents show SanadNO, while the default branch and Sanad
                            // show Id2; Sanad pairs it with RowDesc rather than SanadDesc.
                            isSE = $"{Utilities.GetDisplay(AsType)}({SanadNO}) {SanadDesc ?? ""}";
                            break;
                        case Document.Sanad:
                                isSE = $"{Utilities.GetDisplay(AsType)}({Id2}) {RowDesc ?? ""}";
                            break;
                        case Document.BankBankEnteghal:
                            isSE = "انتقال بین بانکی";
                            break;
                        default:
                            isSE = $"{Utilities.GetDisplay(AsType)}({Id2}) {SanadDesc ?? ""}";
                            break;
                    }
                    if (!string.IsNullOrEmpty(_sanadPrintDesc))
                        isSE += _sanadPrintDesc;
                    return isSE;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return null;
            }
            set { }
        }
        public DocumentDet AsTypeEnum { get; set; }
        public decimal Debit { get; set; }

        public decimal Credit { get; set; }

        public int SanadNO
        { get; set; }
        public int SanadSt
        { get; set; }
        public string Serial
        { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public decimal Sood { get; set; }
        public bool Ischecked { get; set; }
        /// <summary>
        /// A ratio, not a percent: Discount 50 with QT 2 and Price 100 gives 50 / 200 = 0.25. A
        /// zero or negative gross amount gives 0 and avoids dividing by zero.
        /// </summary>
        public decimal DiscountPercent
        {
            get
            {
                if (this.QT * this.Price <= 0)
                {
                    return 0;
                }
                return this.Discount / (this.QT * this.Price);
            }
            set
            {
            }
        }
        public int Id2
        { get; set; }                              // number of Sanad de
        public decimal QT
        { get; set; }                                         // Tedad group

        public decimal QT2
        { get; set; }
        public decimal Bazaryab
        { get; set; }
        public Guid VGuid
        { get; set; }
        public Guid PrdGuid
        { get; set; }                                         // prdInfo Guid
        public string SanadDesc
        { get; set; }
        public short depId
        { get; set; }
        /// <summary>
        /// Returns null until loaded; a read with no product cached and a non-empty PrdGuid starts
        /// UpdatePrdInfoAsync and returns at once.
        /// </summary>
        [JsonIgnore, System.Xml.Serialization.XmlIgnore]
        public IProduct PrdInfo
        {
            get
            {
                if (this._PrdInfo == null && PrdGuid != Guid.Empty)
                {
                    this._prdInfoToken?.Cancel();
                    this._prdInfoToken = new CancellationTokenSource();
                    var token = this._prdInfoToken.Token;
                    _ = UpdatePrdInfoAsync(token);
                }
                return this._PrdInfo;
            }
            set
            {
                this._PrdInfo = value;
            }
        }


        /// <summary>
        /// Waits a random 0–499 ms to spread loads from many rows, checks cancellation once,
        /// fetches the product, then raises PropertyChanged for the four properties that depend on
        /// it.
        /// </summary>
        private async Task UpdatePrdInfoAsync(CancellationToken token)
        {
            try
            {
                await Task.Delay(new Random().Next(500));
                if (token.IsCancellationRequested) return;
                _PrdInfo = await DalTernover.GetProductAsync(depId, PrdGuid);
                var del = this.PropertyChanged;
                if (del != null)
                {
                    del(this, new PropertyChangedEventArgs("DescForDisplay"));
                    del(this, new PropertyChangedEventArgs(nameof(PrdInfo)));
                    del(this, new PropertyChangedEventArgs(nameof(PrdVahed)));
                    del(this, new PropertyChangedEventArgs(nameof(vahedForDisplay)));
                }
            }
            catch (OperationCanceledException) { }
            catch (ThreadAbortException) { }
            catch (Exception ex) { Log.Error(ex, ""); }
        }
        /// <summary>
        /// Looked up synchronously once PrdInfo is available, then cached; null while the product
        /// is still loading.
        /// </summary>
        [JsonIgnore, System.Xml.Serialization.XmlIgnore]
        public IPrdVahed PrdVahed
        {
            get
            {
                if (_prdVahed == null && PrdInfo != null)
                    _prdVahed = DalTernover.GetPrdVahed(this.depId, PrdInfo.GuidVahed);
                return _prdVahed;
            }
            set { _prdVahed = value; }
        }
        public decimal Rem
        { get; set; }
        public Guid DecimalGuid
        { get; set; }
        public string RowDesc
        { get; set; }
        public int RowIndex
        { get; set; }
        /// <summary>
        /// Guid.Empty reads as null, so callers test only for null.
        /// </summary>
        public Guid? TafsilGuid { get => _tafsilGuid?.Equals(Guid.Empty) == true ? null : _tafsilGuid; set => _tafsilGuid = value; }
        public Guid MoeinGuid
        { get; set; }

        public Guid KolGuid
        { get; set; }

        public Guid UGuid
        { get; set; }
        /// <summary>
        /// Looked up by depId and UGuid and cached; an empty result is queried again on the next
        /// read.
        /// </summary>
        public string UserName
        {
            get
            {
                if (string.IsNullOrEmpty(userName))
                    userName = DalTernover.GetUserAccName(depId, UGuid);
                return userName;
            }
            set
            {

            }
        }
        /// <summary>
        /// Shows the magnitude with N0 grouping, so -1500 displays as 1,500; zero shows a fixed
        /// label, and RemTashkhisForDisplay supplies the side.
        /// </summary>
        public string RemForDisplay
        {
            get
            {
                var remSh = Rem;
                if (remSh < 0)
                    remSh *= -1;
                if (remSh == 0)
                    return "تسویه";
                return remSh.ToString("N0");
            }

            set
            {

            }
        }

        /// <summary>
        /// One label for a negative Rem, another for a positive one and empty for zero; the same
        /// labels Tashkhis uses for Credit minus Debit.
        /// </summary>
        public string RemTashkhisForDisplay
        {
            get
            {
                if (this.Rem < 0)
                    return "بد";
                if (this.Rem == 0)
                    return "";

                return "بس";
            }
            set
            {
            }
        }
        public string CreditForDisplay
        {
            get
            {
                return Credit.ToString("N0");
            }
            set { }
        }
        public string DebitForDisplay
        {
            get { return Debit.ToString("N0"); }
            set { }
        }
        public string DiscountForDisplay
        {
            get { return Discount.ToString("N0"); }
            set { }
        }
        public string PriceForDisplay
        {
            get { return Price.ToString("N0"); }
            set { }
        }
        /// <summary>
        /// With product info: type, Id2, product name and code, then RowDesc. Without it, type 0
        /// gives a fixed carried-over label. Reading PrdInfo here may start its background load.
        /// </summary>
        public string DescForDisplay
        {
            get
            {
                using (var jm = new JaegerMonitor())
                    try
                    {
                        if (this.PrdInfo != null)
                        {
                            var prdName = this.PrdInfo?.Name ?? "";
                            var prdCode = this.PrdInfo?.Code.ToString() ?? "";

                            return Utilities.GetDisplay(this.AsType) + " ( " + this.Id2 + " )  ( " + prdName + " - " + prdCode + " ) " + this.RowDesc;
                        }
                        else if ((short)this.AsType == 0)
                        {
                            return "مانده از قبل (-)";
                        }
                        // Side effect: when Id2 is not positive, it is overwritten with SanadNO,
                        // so the number shown here and in later reads is SanadNO.
                        if (Id2 <= 0 && this.SanadNO != 0)
                        {
                            this.Id2 = this.SanadNO;
                        }
                        return $"{Utilities.GetDisplay(this.AsType)} ({this.Id2}) {this.RowDesc ?? ""}";
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.Instance.StartLog(ex);
                        return null;
                    }
            }

            set
            {
            }
        }
        /// <summary>
        /// Loads the party shown on the document's print and stores it as the description suffix.
        /// Because the semaphore admits one holder and the one-second delay runs inside it, loads
        /// across all rows run one after another, at least a second apart.
        /// </summary>
        private async Task LoadSanadPrintAsync(CancellationToken token)
        {
            try
            {
                if (!string.IsNullOrEmpty(_sanadPrintDesc))
                    return;
                await _dbSemaphore.WaitAsync();
                try
                {
                    await Task.Delay(1000);
                    // Cancellation, a missing or empty AsGuid, or no DalTernover end the load
                    // without changes.
                    if (token.IsCancellationRequested || this.AsGuid == null || this.AsGuid == Guid.Empty || this.DalTernover == null)
                        return;
                    var sanad = await this.DalTernover.GetSanadPrintAsync(this.AsGuid.Value, this.AsType);
                    if (sanad == null)
                        return;
                    // A sanad with an empty Name leaves the suffix empty, so later
                    // AutoDescriptionShort reads query again.
                    if (!string.IsNullOrEmpty(sanad.Name))
                        _sanadPrintDesc = "(طرف متفرقه: " + sanad.Name + " " + sanad.Mob + " " + sanad.Tel + ")";
                    // Marshalled through UiInvokerHolder onto the UI thread; nothing is raised
                    // when no invoker or no subscriber exists.
                    if (PropertyChanged != null && Assistance.UiInvokerHolder.Instance != null)
                        Assistance.UiInvokerHolder.Instance.RunOnUiThread(() =>
                        {
                            try { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DescForDisplay))); }
                            catch (Exception ex) { Log.Error(ex, ""); }

                        }, nameof(LoadSanadPrintAsync));
                }
                finally
                {
                    // Released in finally so an exception or early return still frees the slot for
                    // the next row's load.
                    _dbSemaphore.Release();
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception ex) { Log.Error(ex, ""); }
        }
        /// <summary>
        /// Static, so one gate is shared by every instance; initial count 1 with a maximum of 50.
        /// </summary>
        private static SemaphoreSlim _dbSemaphore = new SemaphoreSlim(1, 50);
        public string vahedForDisplay
        {
            get
            {
                return PrdVahed?.Name ?? "";
            }
            set { }
        }

        /// <summary>
        /// Net amount without sign, for example Credit 100 and Debit 130 gives 30; Tashkhis gives
        /// the side.
        /// </summary>
        public string RowSumForDisplay
        {
            get
            {
                return Math.Abs(Credit - Debit).ToString("N0");
            }
            set
            {

            }
        }


        public string Tashkhis
        {
            get
            {
                if (Credit - Debit > 0)
                    return "بس";
                if (Credit - Debit < 0)
                    return "بد";
                return "";
            }


            set
            {

            }
        }

        /// <summary>
        /// Null when there is no detail-account guid; otherwise fetched synchronously once and
        /// cached.
        /// </summary>
        [JsonIgnore, System.Xml.Serialization.XmlIgnore]
        public ITafsil Tafsil
        {
            get
            {
                if (this.TafsilGuid == null || this.TafsilGuid == Guid.Empty)
                    return null;
                if (tafsil == null && this.TafsilGuid != null && this.TafsilGuid != Guid.Empty)
                    tafsil = this.DalTernover.GetTafsil(this.depId, this.TafsilGuid.Value);
                return tafsil;
            }
            set
            {
                tafsil = value;
            }
        }
        [JsonIgnore]
        public string TafsilItemName
        {
            get { return Tafsil?.Name ?? ""; }
            set { }
        }
        /// <summary>
        /// 0 when no detail account is set or found.
        /// </summary>
        public long TafsilItemCode
        {
            get
            {
                return Tafsil?.Code ?? 0;
            }
        }
        #region load
        /// <summary>
        /// Fetches the filtered detail records and groups them into rows; any exception is logged
        /// and returns null.
        /// </summary>
        public static async Task<IEnumerable<GardeshHesab>> GetGardeshTajmieiAsync(
            string contextGuid, IDalTurnover iDalTurnover, GardeshTafsiliFilter filter, EnSystem system)
        {
            try
            {
                var detailList = await iDalTurnover.GetAllAsync(contextGuid, filter, system);
                return GetFromSanadDetail(iDalTurnover, detailList.value);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                return null;
            }
        }
        /// <summary>
        /// Groups ordered details into rows. Example: A (document X, credit 100), B (X, debit 30),
        /// C (Y, debit 50). Row 1 takes A and B, netted to Credit 70 with Rem 70. C is refused, so
        /// rem becomes 70 and row 1 is stored. Row 2 starts from C with Debit 50 and Rem 20. An
        /// empty or null input returns null, not an empty list.
        /// </summary>
        public static IEnumerable<GardeshHesab> GetFromSanadDetail(IDalTurnover iDalTurnover, IEnumerable<GardeshTafsil> detList)
        {
            using (var jm = new JaegerMonitor())
            {
                var clock = Stopwatch.StartNew();
                try
                {
                    if (detList == null || detList.Count() <= 0)
                        return null;

                    decimal rem = 0;
                    var result = new List<GardeshHesab>();
                    int rowIndex = 0;
                    var gardesh = new GardeshHesab(iDalTurnover, rowIndex);
                    foreach (var det in detList)
                    {

                        // Items with no document that net to zero add nothing and are skipped.
                        if ((det.AsType == 0 || det.AsGuid == null || det.AsGuid == Guid.Empty)
                        && det.Credit - det.Debit == 0)
                            continue;
                        // Replaces the initial empty row, so the first real row gets index 1; the
                        // same replacement applies to a row without a document that nets to zero.
                        if ((gardesh.AsType == 0 || gardesh.AsGuid == null || gardesh.AsGuid == Guid.Empty)
                        && gardesh.Credit - gardesh.Debit == 0)
                        {
                            gardesh = new GardeshHesab(iDalTurnover, rem, ++rowIndex);
                        }
                        gardesh.Ischecked = det.IsChecked;
                        // A refusal means the item belongs to another document, so the current row
                        // is closed before a new one starts.
                        if (!gardesh.AddItem(det))
                        {
                            rem = rem + (gardesh.Credit - gardesh.Debit);
                            result.Add(gardesh);
                            gardesh = new GardeshHesab(iDalTurnover, rem, ++rowIndex);
                            gardesh.AddItem(det);
                        }
                    }
                    // The last open row is never closed inside the loop, so it is added here
                    // unless its AsGuid is Guid.Empty or it has no items.
                    if (gardesh.AsGuid != Guid.Empty && gardesh.LstTafsiliItems.Count() > 0)
                        result.Add(gardesh);
                    return result;
                }
                catch (ThreadAbortException) { throw; }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
                finally
                {
                    // Runs in finally, so the timing line is logged even on early return or error.
                    LogCache.Instance.Value.Get("UiLogger")?.Debug(
                        $"GardeshHesab.GetFromSanadDetail finiehsed on {clock.ElapsedMilliseconds}(ms) records({detList?.Count() ?? 0})rows");
                }
            }
        }

        /// <summary>
        /// An empty row accepts any item; otherwise only items with the same document type and
        /// AsGuid. A false result, including for null, tells GetFromSanadDetail to start a new row.
        /// </summary>
        protected bool AddItem(GardeshTafsil item)
        {
            try
            {
                if (item == null)
                    return false;
                if (this.LstTafsiliItems.Count() == 0)
                {
                    this.AddItem_(item);
                    return true;
                }
                else if (item.EnAsType == AsType && AsGuid == item.AsGuid)
                {
                    this.AddItem_(item);
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }
        /// <summary>
        /// The first item sets the row's header fields; every item adds to the totals and
        /// recomputes Rem.
        /// </summary>
        private void AddItem_(GardeshTafsil item)
        {
            try
            {
                // Rebuilt as a new List, with null replaced by an empty list, before the count
                // check.
                this.LstTafsiliItems = this.LstTafsiliItems?.ToList()
                    ?? new List<GardeshTafsil>();
                if (this.LstTafsiliItems.Count() == 0)
                {
                    AsGuid = item.AsGuid;
                    this.AsType = item.EnAsType;
                    this.Date = item.Date;
                    this.Id2 = item.Id2;
                    this.SanadDesc = item.SanadDesc;
                    this.SanadNO = item.SanadNO;
                    this.SanadSt = item.SanadSt;
                    this.UGuid = item.UGuid;
                    this.depId = item.DepId;
                    this.TafsilGuid = item.TafsilGuid;
                    this.MoeinGuid = item.MoeinGuid;
                    this.RowDesc = item.RowDesc;
                }
                this.LstTafsiliItems.Add(item);
                this.Debit += item.Debit;
                this.Credit += item.Credit;
                // Computed before the netting below; netting keeps Credit minus Debit, so Rem
                // stays correct.
                this.Rem = this._remFromLastRecord + this.Credit - this.Debit;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                // Leaves only one side non-zero: Debit 30 and Credit 100 become Credit 70, and
                // Credit 20 with Debit 50 becomes Debit 30.
                if (Debit != 0 && Credit != 0)
                {
                    var diff = Credit - Debit;
                    if (diff > 0)
                    {
                        Debit = 0;
                        Credit = diff;
                    }
                    else
                    {
                        Credit = 0;
                        Debit = diff * -1;
                    }
                }
            }
        }
        #endregion
    }
}
