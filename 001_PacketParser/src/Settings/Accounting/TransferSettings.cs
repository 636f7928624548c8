/*
 * Holds one on/off flag per kind of record, covering customers, products, services, depots,
 * account levels, orders, receipts, payments, vouchers, production formulas and more. It converts
 * the whole set to JSON and back through the shared Json helper. Every flag starts false, so a new
 * instance has nothing enabled until a caller sets flags or loads them with FromString. KeyName
 * gives the constant key, parsing errors propagate after logging, and serialization errors become
 * an empty string.
 */
using System;
using PacketParser.Entities;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PacketParser.Settings.Accounting
{
    public class TransferSettings
    {
        /// <summary>
        /// The key string is spelled Acc_TranferSettings, and anything reading or writing this
        /// entry by name has to use exactly this text.
        /// </summary>
        public const string KeyName = "Acc_TranferSettings";
        /// <summary>
        /// Each DefaultValue(false) matches the C# default for bool, so these flags start false
        /// without any initializer; the attribute itself assigns nothing.
        /// </summary>
        [DefaultValue(false)]
        public bool CusTitle { get; set; }
        [DefaultValue(false)]
        public bool CusGroup { get; set; }
        [DefaultValue(false)]
        public bool Customers { get; set; }
        [DefaultValue(false)]
        public bool PrdVahed { get; set; }
        [DefaultValue(false)]
        public bool PrdGroup { get; set; }
        [DefaultValue(false)]
        public bool Product { get; set; }
        [DefaultValue(false)]
        public bool AnbarGardani { get; set; }
        /// <summary>
        /// The account-related flags are independent of one another. Setting one, such as Moein,
        /// does not set Kol, Tafsil or their group flags, so each related item has to be turned on
        /// separately.
        /// </summary>
        [DefaultValue(false)]
        public bool HesabType { get; set; }
        [DefaultValue(false)]
        public bool HesabGroup { get; set; }
        [DefaultValue(false)]
        public bool Kol { get; set; }
        [DefaultValue(false)]
        public bool TafsilGroup { get; set; }
        [DefaultValue(false)]
        public bool Moein { get; set; }
        [DefaultValue(false)]
        public bool Tafsil { get; set; }
        [DefaultValue(false)]
        public bool ServiceGroup { get; set; }
        [DefaultValue(false)]
        public bool ServiceVahed { get; set; }
        [DefaultValue(false)]
        public bool Service { get; set; }
        [DefaultValue(false)]
        public bool Depot { get; set; }
        [DefaultValue(false)]
        public bool User { get; set; }
        /// <summary>
        /// Decimal and DecimalUpdate are separate switches, so turning on one leaves the other
        /// unchanged.
        /// </summary>
        [DefaultValue(false)]
        public bool Decimal { get; set; }
        [DefaultValue(false)]
        public bool DecimalUpdate { get; set; }
        [DefaultValue(false)]
        public bool Lottery { get; set; }
        [DefaultValue(false)]
        public bool LotteryScore { get; set; }
        [DefaultValue(false)]
        public bool CustomerMotefareghe { get; set; }
        [DefaultValue(false)]
        public bool Vam { get; set; }
        [DefaultValue(false)]
        public bool CustomerCard { get; set; }
        [DefaultValue(false)]
        public bool ProductList { get; set; }
        [DefaultValue(false)]
        public bool TafsilList { get; set; }
        [DefaultValue(false)]
        public bool DasteCheck { get; set; }
        [DefaultValue(false)]
        public bool MoeinTafsliGroupRelation { get; set; }
        [DefaultValue(false)]
        public bool Desc { get; set; }
        [DefaultValue(false)]
        public bool AghsatM { get; set; }
        [DefaultValue(false)]
        public bool AghsatSh { get; set; }
        [DefaultValue(false)]
        public bool CheckedSave { get; set; }
        [DefaultValue(false)]
        public bool Resid { get; set; }
        [DefaultValue(false)]
        public bool DepotTransfer { get; set; }
        [DefaultValue(false)]
        public bool Log { get; set; }
        /// <summary>
        /// Inside this class the simple name Settings refers to this property rather than to the
        /// namespace segment of the same name, because member lookup finds the property first.
        /// </summary>
        [DefaultValue(false)]
        public bool Settings { get; set; }
        [DefaultValue(false)]
        public bool OrderService { get; set; }
        [DefaultValue(false)]
        public bool TableRelationShip { get; set; }
        [DefaultValue(false)]
        public bool VisitorArea { get; set; }

        /// <summary>
        /// Sanad and Sanads are two distinct flags despite their similar names, and so are Tolid
        /// and TolidFormula. Setting one of a pair has no effect on the other.
        /// </summary>
        [DefaultValue(false)]
        public bool Sanad { get; set; }
        [DefaultValue(false)]
        public bool OrderSell { get; set; }
        [DefaultValue(false)]
        public bool OrderBuy { get; set; }
        [DefaultValue(false)]
        public bool OrderBackSell { get; set; }
        [DefaultValue(false)]
        public bool OrderBackBuy { get; set; }
        [DefaultValue(false)]
        public bool OrderZayeat { get; set; }
        [DefaultValue(false)]
        public bool PishFactor { get; set; }
        [DefaultValue(false)]
        public bool Reception { get; set; }
        [DefaultValue(false)]
        public bool Pardakht { get; set; }
        [DefaultValue(false)]
        public bool ChequeMOperation { get; set; }
        [DefaultValue(false)]
        public bool ChequeShOperation { get; set; }
        [DefaultValue(false)]
        public bool Sanads { get; set; }
        [DefaultValue(false)]
        public bool PrdSerials { get; set; }

        [DefaultValue(false)]
        public bool Tolid { get; set; }

        [DefaultValue(false)]
        public bool TolidFormula { get; set; }


        #region Method
        /// <summary>
        /// تبدیل رشته دادناسی به شی
        /// </summary>
        /// <param name="data">رشته ورودی مورد نظر</param>
        /// <returns>کلاس موردنظر دادناسی</returns>
        public static TransferSettings FromString(string data)
        {
            using (JaegerMonitor jm = new JaegerMonitor())
                try
                {
                    // Parse failures are logged and then rethrown, leaving the caller to handle
                    // bad or empty input.
                    return Json.FromJson<TransferSettings>(data);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }

        }
        /// <summary>
        /// تبدیل شی به رشته
        /// </summary>
        /// <returns>شی تبدیل شده به رشته</returns>
        public override string ToString()
        {
            using (JaegerMonitor jm = new JaegerMonitor())
                try
                {
                    return Json.ToStringJson(this);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Serialization failures are logged and turned into an empty string, so
                    // callers get "" back rather than an exception.
                    return "";
                }
        }
        #endregion
    }
}
