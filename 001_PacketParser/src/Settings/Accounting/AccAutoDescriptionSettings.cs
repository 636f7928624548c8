/*
 * Stores default Persian text templates for the descriptions of accounting entries, one
 * field-and-property pair per entry kind, grouped by region: sales invoices, purchase invoices,
 * sales returns, purchase returns, receipts, payments and journal vouchers. Each template mixes
 * fixed captions with bracketed tokens, such as [شماره] (number), [شرح فاکتور] (invoice
 * description) and [شرح سطر] (row description), which mark the values it refers to. Every property
 * is a plain get/set over a private field that has an initializer, so a new instance starts with
 * these texts and then keeps whatever a caller assigns, without any checks.
 */
namespace PacketParser.Settings.Accounting
{
    /// <summary>
    /// There is no constructor of its own, because the field initializers supply every default; any
    /// property a caller never assigns keeps the text shown here.
    /// </summary>
    public class AccAutoDescriptionSettings
    {
        #region Sell
        /// <summary>
        /// This is the sales invoice header, and like the purchase header it wraps the number token
        /// in parentheses. The sales-return, purchase-return, receipt, payment and voucher headers
        /// show the number without them.
        /// </summary>
        private string _sellDescription = "فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellDescription
        {
            get { return _sellDescription; }
            set
            {
                // The setter assigns without validation, so null or an empty string is stored and
                // later returned as is. Nothing in this class restores the default once it has
                // been replaced.
                _sellDescription = value;
            }
        }
        /// <summary>
        /// Sales keep separate row templates for goods and services. This one uses the product name
        /// and product code tokens, and the service template puts its own tokens in the same
        /// positions.
        /// </summary>
        private string _sellDetailProductDescription = "فروش شماره : ([شماره]) ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر]";
        public string SellDetailProductDescription
        {
            get { return _sellDetailProductDescription; }
            set
            {
                _sellDetailProductDescription = value;
            }
        }
        /// <summary>
        /// This has the same layout as the product row template, with [نام سرویس] and [کد سرویس] in
        /// place of the product tokens. The purchase and return regions have no service
        /// counterpart, only a single product-based detail template.
        /// </summary>
        private string _sellDetailServiceDescription = "فروش شماره : ([شماره]) ([نام سرویس] - [کد سرویس]) [شرح فاکتور] [شرح سطر]";
        public string SellDetailServiceDescription
        {
            get { return _sellDetailServiceDescription; }
            set
            {
                _sellDetailServiceDescription = value;
            }
        }
        /// <summary>
        /// The sales discount, fare, tax and avarez templates all follow one pattern: a leading
        /// caption, then the parenthesised invoice number and the invoice description. None of them
        /// carries row-level tokens.
        /// </summary>
        private string _sellDiscountDescription = "تخفیف فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellDiscountDescription
        {
            get { return _sellDiscountDescription; }
            set
            {
                _sellDiscountDescription = value;
            }
        }
        private string _sellFareDescription = "کرایه حمل فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellFareDescription
        {
            get { return _sellFareDescription; }
            set
            {
                _sellFareDescription = value;
            }
        }
        private string _sellTaxDescription = "ارزش افزوده فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellTaxDescription
        {
            get { return _sellTaxDescription; }
            set
            {
                _sellTaxDescription = value;
            }
        }
        private string _sellAvarezDescription = "عوارض قانونی فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellAvarezDescription
        {
            get { return _sellAvarezDescription; }
            set
            {
                _sellAvarezDescription = value;
            }
        }
        /// <summary>
        /// The four visitor templates are numbered 1 to 4 in their property names but are backed by
        /// fields named _sellV1Description to _sellV4Description. Only levels 2 to 4 put a level
        /// number into the default text, so level 1 reads as the unnumbered caption.
        /// </summary>
        private string _sellV1Description = "هزینه ویزیتوری فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellVisitor1Description
        {
            get { return _sellV1Description; }
            set
            {
                _sellV1Description = value;
            }
        }
        private string _sellV2Description = "هزینه ویزیتوری سطح 2 فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellVisitor2Description
        {
            get { return _sellV2Description; }
            set
            {
                _sellV2Description = value;
            }
        }
        private string _sellV3Description = "هزینه ویزیتوری سطح 3 فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellVisitor3Description
        {
            get { return _sellV3Description; }
            set
            {
                _sellV3Description = value;
            }
        }
        private string _sellV4Description = "هزینه ویزیتوری سطح 4 فاکتور فروش شماره : ([شماره]) [شرح فاکتور]";
        public string SellVisitor4Description
        {
            get { return _sellV4Description; }
            set
            {
                _sellV4Description = value;
            }
        }
        #endregion

        #region Buy
        /// <summary>
        /// The purchase header mirrors the sales header with the purchase caption, and likewise
        /// keeps the number in parentheses.
        /// </summary>
        private string _buyDescription = "فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyDescription
        {
            get { return _buyDescription; }
            set
            {
                _buyDescription = value;
            }
        }
        /// <summary>
        /// A single detail template serves every purchase row. It carries the product name and code
        /// tokens beside the invoice and row descriptions, and there is no separate service variant
        /// as there is on the sales side.
        /// </summary>
        private string _buyDetailDescription = "خرید شماره : ([شماره]) ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])";
        public string BuyDetailDescription
        {
            get { return _buyDetailDescription; }
            set
            {
                _buyDetailDescription = value;
            }
        }
        private string _buyDiscountDescription = "تخفیف فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyDiscountDescription
        {
            get { return _buyDiscountDescription; }
            set
            {
                _buyDiscountDescription = value;
            }
        }
        private string _buyFareDescription = "کرایه حمل فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyFareDescription
        {
            get { return _buyFareDescription; }
            set
            {
                _buyFareDescription = value;
            }
        }
        private string _buyTaxDescription = "ارزش افزوده فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyTaxDescription
        {
            get { return _buyTaxDescription; }
            set
            {
                _buyTaxDescription = value;
            }
        }
        private string _buyAvarezDescription = "عوارض قانونی فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyAvarezDescription
        {
            get { return _buyAvarezDescription; }
            set
            {
                _buyAvarezDescription = value;
            }
        }
        /// <summary>
        /// All five Hazine templates share identical default text. Until a caller assigns different
        /// text, their defaults give no way to tell the five apart by wording.
        /// </summary>
        private string _buyHazine1Description = "هزینه فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyHazine1Description
        {
            get { return _buyHazine1Description; }
            set
            {
                _buyHazine1Description = value;
            }
        }
        private string _buyHazine2Description = "هزینه فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyHazine2Description
        {
            get { return _buyHazine2Description; }
            set
            {
                _buyHazine2Description = value;
            }
        }
        private string _buyHazine3Description = "هزینه فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyHazine3Description
        {
            get { return _buyHazine3Description; }
            set
            {
                _buyHazine3Description = value;
            }
        }
        private string _buyHazine4Description = "هزینه فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyHazine4Description
        {
            get { return _buyHazine4Description; }
            set
            {
                _buyHazine4Description = value;
            }
        }
        private string _buyHazine5Description = "هزینه فاکتور خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BuyHazine5Description
        {
            get { return _buyHazine5Description; }
            set
            {
                _buyHazine5Description = value;
            }
        }
        #endregion

        #region BackSell
        /// <summary>
        /// The sales-return header shows the number without parentheses. The return discount, tax,
        /// avarez, fare and visitor templates below keep the parenthesised form.
        /// </summary>
        private string _backSellDescription = "فاکتور برگشت از فروش شماره : [شماره] [شرح فاکتور]";
        public string BackSellDescription
        {
            get { return _backSellDescription; }
            set
            {
                _backSellDescription = value;
            }
        }
        /// <summary>
        /// Return rows, like purchase rows, have one product-based template. Its number token is
        /// also unparenthesised, which matches the return header rather than the return charge
        /// templates.
        /// </summary>
        private string _backSellDetailDescription = "برگشت از فروش شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])";
        public string BackSellDetailDescription
        {
            get { return _backSellDetailDescription; }
            set
            {
                _backSellDetailDescription = value;
            }
        }
        private string _backSellDiscountDescription = "تخفیف فاکتور برگشت از فروش شماره : ([شماره]) [شرح فاکتور]";
        public string BackSellDiscountDescription
        {
            get { return _backSellDiscountDescription; }
            set
            {
                _backSellDiscountDescription = value;
            }
        }
        private string _backSellTaxDescription = "ارزش افزوده فاکتور برگشت از فروش شماره : ([شماره]) [شرح فاکتور]";
        public string BackSellTaxDescription
        {
            get { return _backSellTaxDescription; }
            set
            {
                _backSellTaxDescription = value;
            }
        }
        private string _backSellAvarezDescription = "عوارض قانونی فاکتور برگشت از فروش شماره : ([شماره]) [شرح فاکتور]";
        public string BackSellAvarezDescription
        {
            get { return _backSellAvarezDescription; }
            set
            {
                _backSellAvarezDescription = value;
            }
        }
        private string _backSellFareDescription = "کرایه حمل فاکتور برگشت از فروش شماره : ([شماره]) [شرح فاکتور]";
        public string BackSellFareDescription
        {
            get { return _backSellFareDescription; }
            set
            {
                _backSellFareDescription = value;
            }
        }
        /// <summary>
        /// The return visitor templates repeat the sales visitor pattern: levels 2 to 4 name their
        /// level and level 1 is unnumbered. The purchase-return region has no visitor entries at
        /// all.
        /// </summary>
        private string _backSellV1Description = "هزینه ویزیتوری فاکتور برگشت از فروش شماره : ([شماره]) [شرح فاکتور]";
        public string BackSellVisitor1Description
        {
            get { return _backSellV1Description; }
            set
            {
                _backSellV1Description = value;
            }
        }
        private string _backSellV2Description = "هزینه ویزیتوری سطح 2 فاکتور برگشت از فروش شماره : ([شماره]) [شرح فاکتور]";
        public string BackSellVisitor2Description
        {
            get { return _backSellV2Description; }
            set
            {
                _backSellV2Description = value;
            }
        }
        private string _backSellV3Description = "هزینه ویزیتوری سطح 3 فاکتور برگشت از فروش شماره : ([شماره]) [شرح فاکتور]";
        public string BackSellVisitor3Description
        {
            get { return _backSellV3Description; }
            set
            {
                _backSellV3Description = value;
            }
        }
        private string _backSellV4Description = "هزینه ویزیتوری سطح 4 فاکتور برگشت از فروش شماره : ([شماره]) [شرح فاکتور]";
        public string BackSellVisitor4Description
        {
            get { return _backSellV4Description; }
            set
            {
                _backSellV4Description = value;
            }
        }
        #endregion

        #region BackBuy
        /// <summary>
        /// The purchase-return header and detail templates both use the bare number form. This
        /// region holds six templates: header, detail, discount, tax, avarez and fare.
        /// </summary>
        private string _backBuyDescription = "فاکتور برگشت از خرید شماره : [شماره] [شرح فاکتور]";
        public string BackBuyDescription
        {
            get { return _backBuyDescription; }
            set
            {
                _backBuyDescription = value;
            }
        }
        private string _backBuyDetailDescription = "برگشت از خرید شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])";
        public string BackBuyDetailDescription
        {
            get { return _backBuyDetailDescription; }
            set
            {
                _backBuyDetailDescription = value;
            }
        }
        private string _backBuyDiscountDescription = "تخفیف فاکتور برگشت از خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BackBuyDiscountDescription
        {
            get { return _backBuyDiscountDescription; }
            set
            {
                _backBuyDiscountDescription = value;
            }
        }
        private string _backBuyTaxDescription = "ارزش افزوده فاکتور برگشت از خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BackBuyTaxDescription
        {
            get { return _backBuyTaxDescription; }
            set
            {
                _backBuyTaxDescription = value;
            }
        }
        private string _backBuyAvarezDescription = "عوارض قانونی فاکتور برگشت از خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BackBuyAvarezDescription
        {
            get { return _backBuyAvarezDescription; }
            set
            {
                _backBuyAvarezDescription = value;
            }
        }
        private string _backBuyFareDescription = "کرایه حمل فاکتور برگشت از خرید شماره : ([شماره]) [شرح فاکتور]";
        public string BackBuyFareDescription
        {
            get { return _backBuyFareDescription; }
            set
            {
                _backBuyFareDescription = value;
            }
        }
        #endregion

        #region Reception
        /// <summary>
        /// This is the receipt header. The property that exposes it is spelled ReceptionDescrption,
        /// and callers have to use that exact name.
        /// </summary>
        private string _receptionDescription = "سند دریافت شماره : [شماره] [شرح دریافت]";

        public string ReceptionDescrption
        {
            get { return _receptionDescription; }
            set { _receptionDescription = value; }
        }
        /// <summary>
        /// Receipt row templates differ by kind. Naghd rows use the document number, Check rows use
        /// the cheque number, bank name and cheque date tokens, and Havale rows use [شماره حواله];
        /// each is followed by the receipt description and the row description.
        /// </summary>
        private string _receptionNaghdDescription = "دریافت نقدی طی برگه شماره : [شماره] بابت : [شرح دریافت] [شرح سطر]";

        public string ReceptionNaghdDescription
        {
            get { return _receptionNaghdDescription; }
            set { _receptionNaghdDescription = value; }
        }
        private string _receptionCheckDescription = "دریافت چک شماره : [شماره چک] [نام بانک] به تاریخ : [تاریخ چک] بابت : [شرح دریافت] [شرح سطر]";

        public string ReceptionCheckDescription
        {
            get { return _receptionCheckDescription; }
            set { _receptionCheckDescription = value; }
        }
        private string _receptionHavaleDescription = "دریافت حواله شماره : [شماره حواله] بابت : [شرح دریافت] [شرح سطر]";

        public string ReceptionHavaleDescription
        {
            get { return _receptionHavaleDescription; }
            set
            {
                _receptionHavaleDescription = value;
            }
        }
        /// <summary>
        /// This default begins with a leading space, which is part of the stored value and comes
        /// back from the getter unchanged. It also puts the number in parentheses, unlike the other
        /// receipt templates.
        /// </summary>
        private string _receptionEnteghalDescription = " دریافت : ([شماره]) [شرح دریافت] [شرح سطر]";

        public string ReceptionEnteghalDescription
        {
            get { return _receptionEnteghalDescription; }
            set
            {
                _receptionEnteghalDescription = value;
            }
        }

        #endregion

        #region Pardakht
        /// <summary>
        /// The payment header mirrors the receipt header, with [شرح پرداخت] in place of [شرح
        /// دریافت].
        /// </summary>
        private string _pardakhtDescription = "سند پرداخت شماره : [شماره] [شرح پرداخت]";

        public string PardakhtDescription
        {
            get { return _pardakhtDescription; }
            set { _pardakhtDescription = value; }
        }
        private string _pardakhtNaghdDescription = "پرداخت نقدی طی برگه شماره : [شماره] بابت : [شرح پرداخت] [شرح سطر]";

        public string PardakhtNaghdDescription
        {
            get { return _pardakhtNaghdDescription; }
            set { _pardakhtNaghdDescription = value; }
        }
        /// <summary>
        /// Payment cheques have two templates. CheckM carries only the cheque number, while CheckSh
        /// adds [تاریخ چک]; neither includes the bank name token that the receipt cheque template
        /// has.
        /// </summary>
        private string _pardakhtCheckMDescription = "پرداخت چک وارده شماره : [شماره چک] بابت: [شرح پرداخت] [شرح سطر]";

        public string PardakhtCheckMDescription
        {
            get { return _pardakhtCheckMDescription; }
            set { _pardakhtCheckMDescription = value; }
        }
        private string _pardakhtCheckShDescription = "پرداخت چک شخصی شماره: [شماره چک] به تاریخ : [تاریخ چک] بابت [شرح پرداخت] [شرح سطر]";

        /// <summary>
        /// The property name uses a capital SH, while its field uses Sh; code must refer to
        /// PardakhtCheckSHDescription as spelled.
        /// </summary>
        public string PardakhtCheckSHDescription
        {
            get { return _pardakhtCheckShDescription; }
            set { _pardakhtCheckShDescription = value; }
        }
        private string _pardakhtHavaleDescription = "پرداخت حواله شماره : [شماره حواله] بابت : [شرح پرداخت] [شرح سطر]";

        public string PardakhtHavaleDescription
        {
            get { return _pardakhtHavaleDescription; }
            set
            {
                _pardakhtHavaleDescription = value;
            }
        }
        /// <summary>
        /// Like its receipt counterpart, this default starts with a space. Unlike it, the text ends
        /// after [شرح پرداخت] and has no row-description token.
        /// </summary>
        private string _pardakhtEnteghalDescription = " پرداخت : ([شماره]) [شرح پرداخت]";

        public string PardakhtEnteghalDescription
        {
            get { return _pardakhtEnteghalDescription; }
            set
            {
                _pardakhtEnteghalDescription = value;
            }
        }
        #endregion

        #region Sanad
        /// <summary>
        /// The voucher header and voucher row templates both use the bare number form.
        /// </summary>
        private string _sanadDescription = "سند حسابداری شماره : [شماره] [شرح سند]";
        public string SanadDescription
        {
            get { return _sanadDescription; }
            set
            {
                _sanadDescription = value;
            }
        }
        /// <summary>
        /// This is exposed as SanadAghlamDescription even though the field is
        /// _sanadDetailDescription, so callers must use the property name. Its default places [شرح
        /// سطر] before [شرح سند].
        /// </summary>
        private string _sanadDetailDescription = "سند حسابداری شماره : [شماره] [شرح سطر] [شرح سند]";
        public string SanadAghlamDescription
        {
            get { return _sanadDetailDescription; }
            set
            {
                _sanadDetailDescription = value;
            }
        }
        #endregion
    }
}
