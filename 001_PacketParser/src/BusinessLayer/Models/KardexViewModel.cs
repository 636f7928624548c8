/*
 * Holds the figures for one product in one depot, split into three date sections (Pre, Between,
 * After) plus totals derived from them. The caller fills the raw setters. Each nullable ForDisplay
 * getter returns either that raw figure or null, depending on boolean flags read from the
 * clsKardexAccess object passed to the constructor and, for the Vorrod and Khorooj figures, on
 * AsType. Every ForDisplay getter starts from a non-null 0 that marks the figure as visible, lets
 * the flag checks set it to null, and copies in the raw value only if it is still non-null.
 * Exceptions are logged through Serilog and never rethrown from those getters. The unit-profit and
 * Total members are computed on every read, so they always reflect the current raw values.
 */
using PacketParser.Access;
using PacketParser.Entities;
using Serilog;
using System;

namespace PacketParser.BusinessLayer.Models
{
    /// <summary>
    /// Nothing here loads data. Every raw figure keeps its default (0, Guid.Empty, null,
    /// DateTime.MinValue) until the caller sets it, and reading a computed member before that gives
    /// results built from those defaults.
    /// </summary>
    public class KardexViewModel
    {
        /// <summary>
        /// This is the only permission source for the ForDisplay getters. It is assigned once in
        /// the constructor and never replaced. When it is null every flag check is skipped, so each
        /// ForDisplay getter returns its raw figure unchanged.
        /// </summary>
        private clsKardexAccess _access;

        #region Product & Depot Info

        /// <summary>
        /// These product and depot identity and label values are set by the caller and read by no
        /// member of this class, including ProductOrderPoint.
        /// </summary>
        public Guid ProductGroupGuid { get; set; }
        public Guid ProductGuid { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string ProductVahedName { get; set; }
        public decimal ProductOrderPoint { get; set; }

        public Guid DepotGuid { get; set; }
        public string DepotName { get; set; }

        #endregion

        #region Before Date

        /// <summary>
        /// Selects which flags the Vorrod and Khorooj display getters of all three sections
        /// consult. A value named in none of a getter's cases skips that getter's check, so the raw
        /// figure is shown even when every flag is false.
        /// </summary>
        public Document AsType { get; set; }
        /// <summary>
        /// No member of this class reads the V2 to V4 slots. Their Guids are nullable, while the
        /// matching Qt fields default to 0.
        /// </summary>
        public Guid? ProductV2Guid { get; set; }
        public decimal ProductV2Qt { get; set; }
        public string ProductV2Name { get; set; }
        public Guid? ProductV3Guid { get; set; }
        public decimal ProductV3Qt { get; set; }
        public string ProductV3Name { get; set; }
        public Guid? ProductV4Guid { get; set; }
        public decimal ProductV4Qt { get; set; }
        public string ProductV4Name { get; set; }

        /// <summary>
        /// No getter here reads this flag, PreDate, or the matching Between and After fields. They
        /// are carried for the caller only.
        /// </summary>
        public bool PreRemManfiOnGardesh { set; get; }

        public DateTime PreDate { set; get; }

        public decimal PreDiscount { set; get; }

        /// <summary>
        /// Ignores AsType and consults only Rialy_Takhfif. Example: with _access set and
        /// Rialy_Takhfif false the result is null; with the flag true, or with no _access,
        /// PreDiscount is returned as is, including 0 or a negative value.
        /// </summary>
        public decimal? PreDiscountForDisplay 
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Rialy_Takhfif)
                        val = null;

                    if (val != null)
                        val = PreDiscount;
                }
                catch (Exception ex)
                {
                    // If reading the flag throws, val is still the 0 marker, so the getter returns
                    // 0. It does not return null or the raw figure, and the exception is logged
                    // with an empty message template.
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public double PreVorrodQt { get; set; }

        /// <summary>
        /// Checks the Qt_ flag tied to AsType, but only for types that add to Vorrod. Sell-side
        /// types and Zayeat have no case here and always show the figure.
        /// </summary>
        public decimal? PreVorrodQtForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            // For the two order types a false flag hides the figure whatever its
                            // value, so a zero quantity also becomes null.
                            case Document.OrderBuy:
                                if (!_access.Qt_Buy_Vorod)
                                    val = null;
                                break;
                            case Document.OrderBackSell:
                                if (!_access.Qt_BackSell_Vorod)
                                    val = null;
                                break;
                            // For AnbarGardani, Tolid and EnteghalBeyneAnbar the flag hides only a
                            // positive figure. With Qt_Anbargardani_Ezafat_Vorod false,
                            // PreVorrodQt = 4 gives null, while 0 or -2 still come back as 0 and
                            // -2.
                            case Document.AnbarGardani:
                                if (!_access.Qt_Anbargardani_Ezafat_Vorod && PreVorrodQt > 0)
                                    val = null;
                                break;
                            // Tolid shares Tolid_Mahsul's flag here, but in the Khorooj getters it
                            // shares Tolid_Mavad's flag. The same document type is therefore
                            // checked against different flags for each direction.
                            case Document.Tolid:
                            case Document.Tolid_Mahsul:
                                if (!_access.Qt_Tolid_Mahsol_Vorod && PreVorrodQt > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Qt_Enteghal_Vorod && PreVorrodQt > 0)
                                    val = null;
                                break;
                        }
                    }

                    // Converting a double to decimal throws OverflowException for NaN, infinity or
                    // a magnitude beyond decimal's range. Because val still holds the 0 marker at
                    // that point, the catch path returns 0.
                    if (val != null)
                        val = (decimal)PreVorrodQt;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal PreVorrodSum { get; set; }

        /// <summary>
        /// Same case layout as PreVorrodQtForDisplay, but each case reads the Rialy_ flag instead
        /// of the Qt_ flag, so quantity and amount can be hidden independently. The raw value is
        /// already decimal, so no conversion step can throw.
        /// </summary>
        public decimal? PreVorrodSumForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderBuy:
                                if (!_access.Rialy_Buy_Vorod)
                                    val = null;
                                break;
                            case Document.OrderBackSell:
                                if (!_access.Rialy_BackSell_Vorod)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Rialy_Anbargardani_Ezafat_Vorod && PreVorrodSum > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mahsul:
                                if (!_access.Rialy_Tolid_Mahsol_Vorod && PreVorrodSum > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Rialy_Enteghal_Vorod && PreVorrodSum > 0)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = PreVorrodSum;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public double PreKhoroojQt { get; set; }

        /// <summary>
        /// The Khorooj counterpart. OrderSell and OrderBackBuy take the place of the buy-side
        /// orders, Tolid pairs with Tolid_Mavad, and Zayeat adds a case. A type such as OrderBuy
        /// matches nothing here and is always shown.
        /// </summary>
        public decimal? PreKhoroojQtForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderSell:
                                if (!_access.Qt_Sell_Khoroj)
                                    val = null;
                                break;
                            case Document.OrderBackBuy:
                                if (!_access.Qt_BackBuy_Khoroj)
                                    val = null;
                                break;
                            // Positivity gate as on the Vorrod side. With
                            // Qt_Anbargardani_Kasr_Khoroj false, PreKhoroojQt = 3 gives null and 0
                            // gives 0.
                            case Document.AnbarGardani:
                                if (!_access.Qt_Anbargardani_Kasr_Khoroj && PreKhoroojQt > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mavad:
                                if (!_access.Qt_Tolid_Mavad_Khoroj && PreKhoroojQt > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Qt_Enteghal_Khoroj && PreKhoroojQt > 0)
                                    val = null;
                                break;
                            // Zayeat behaves like the order cases: a false flag hides the figure
                            // even when it is zero or negative.
                            case Document.Zayeat:
                                if (!_access.Qt_Zayeat_Khoroj)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = (decimal)PreKhoroojQt;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal PreKhorojSum { get; set; }

        /// <summary>
        /// Mirrors PreKhoroojQtForDisplay case by case with the Rialy_ flags and reads
        /// PreKhorojSum. A positive sum under a false flag for AnbarGardani, Tolid, Tolid_Mavad or
        /// EnteghalBeyneAnbar becomes null.
        /// </summary>
        public decimal? PreKhoroojSumForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderSell:
                                if (!_access.Rialy_Sell_Khoroj)
                                    val = null;
                                break;
                            case Document.OrderBackBuy:
                                if (!_access.Rialy_BackBuy_Khoroj)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Rialy_Anbargardani_Kasr_khoroj && PreKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mavad:
                                if (!_access.Rialy_Tolid_Mavad_Khoroj && PreKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Rialy_Enteghal_Khoroj && PreKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.Zayeat:
                                if (!_access.Rialy_Zayeat_Khoroj)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = PreKhorojSum;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        /// <summary>
        /// Read by no member here. Only AfterRemUnitPrice feeds a total.
        /// </summary>
        public decimal PreRemUnitPrice { get; set; }

        public decimal PreTotalSood { get; set; }

        /// <summary>
        /// Depends only on Rialy_TotalSood, so the same PreTotalSood is shown or hidden for every
        /// AsType.
        /// </summary>
        public decimal? PreTotalSoodForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Rialy_TotalSood)
                        val = null;

                    if (val != null)
                        val = PreTotalSood;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal PreRemTotalPrice { get; set; }

        /// <summary>
        /// Gated by Qt_Mande, the flag that also gates TotalRemQtForDisplay, and not by any Rialy_
        /// flag.
        /// </summary>
        public decimal? PreRemTotalPriceForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Qt_Mande)
                        val = null;

                    if (val != null)
                        val = PreRemTotalPrice;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        /// <summary>
        /// Read by no member of this class, and the same holds for the Between and After visitor
        /// prices.
        /// </summary>
        public decimal PreVisitorPrice { get; set; }

        /// <summary>
        /// Divides total profit by the Khorooj quantity and rounds to a whole number with
        /// Math.Round's default to-even rule. Examples: 1000 / 3 = 333.33 gives 333, and 250 / 100
        /// = 2.5 gives 2. The &lt;= 0 guard returns 0 instead of dividing by zero or by a negative
        /// quantity. There is no try/catch, so an OverflowException from the double cast reaches
        /// the caller.
        /// </summary>
        public decimal PreUnitSood
        {
            get
            {
                if (PreKhoroojQt <= 0)
                    return 0;
                else
                    return Math.Round(PreTotalSood / (decimal)PreKhoroojQt, 0);
            }
        }

        #endregion

        #region Between Date

        /// <summary>
        /// The Between members match the Pre members one for one and read the same _access flags
        /// and the same AsType. Only the backing figures differ, so a change to one section's
        /// gating normally has to be repeated in the other two.
        /// </summary>
        public bool BetweenRemManfiOnGardesh { set; get; }

        public DateTime BetweenDate { set; get; }

        public decimal BetweenDiscount { set; get; }

        /// <summary>
        /// With a null _access the raw BetweenDiscount passes through. Otherwise only Rialy_Takhfif
        /// decides, and a false flag hides even a zero discount.
        /// </summary>
        public decimal? BetweenDiscountForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Rialy_Takhfif)
                        val = null;

                    if (val != null)
                        val = BetweenDiscount;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public double BetweenVorrodQt { get; set; }

        /// <summary>
        /// Example: AsType OrderBackSell with Qt_BackSell_Vorod false returns null even when
        /// BetweenVorrodQt is 0, because this case has no positivity check.
        /// </summary>
        public decimal? BetweenVorrodQtForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderBuy:
                                if (!_access.Qt_Buy_Vorod)
                                    val = null;
                                break;
                            case Document.OrderBackSell:
                                if (!_access.Qt_BackSell_Vorod)
                                    val = null;
                                break;
                            // Here the check is positivity-gated. With the flag false,
                            // BetweenVorrodQt = 7.5 gives null and 0 gives 0.
                            case Document.AnbarGardani:
                                if (!_access.Qt_Anbargardani_Ezafat_Vorod && BetweenVorrodQt > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mahsul:
                                if (!_access.Qt_Tolid_Mahsol_Vorod && BetweenVorrodQt > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Qt_Enteghal_Vorod && BetweenVorrodQt > 0)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = (decimal)BetweenVorrodQt;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal BetweenVorrodSum { get; set; }

        /// <summary>
        /// Example: AsType OrderSell matches no case in this Vorrod getter, so BetweenVorrodSum is
        /// shown even if every Rialy_ Vorrod flag is false.
        /// </summary>
        public decimal? BetweenVorrodSumForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                // If reading an _access flag throws, val keeps its 0 marker, and 0 is returned
                // instead of BetweenVorrodSum.
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderBuy:
                                if (!_access.Rialy_Buy_Vorod)
                                    val = null;
                                break;
                            case Document.OrderBackSell:
                                if (!_access.Rialy_BackSell_Vorod)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Rialy_Anbargardani_Ezafat_Vorod && BetweenVorrodSum > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mahsul:
                                if (!_access.Rialy_Tolid_Mahsol_Vorod && BetweenVorrodSum > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Rialy_Enteghal_Vorod && BetweenVorrodSum > 0)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = BetweenVorrodSum;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public double BetweenKhoroojQt { get; set; }

        /// <summary>
        /// Same case set as PreKhoroojQtForDisplay. Tolid and Tolid_Mavad both read
        /// Qt_Tolid_Mavad_Khoroj.
        /// </summary>
        public decimal? BetweenKhoroojQtForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderSell:
                                if (!_access.Qt_Sell_Khoroj)
                                    val = null;
                                break;
                            case Document.OrderBackBuy:
                                if (!_access.Qt_BackBuy_Khoroj)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Qt_Anbargardani_Kasr_Khoroj && BetweenKhoroojQt > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mavad:
                                if (!_access.Qt_Tolid_Mavad_Khoroj && BetweenKhoroojQt > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Qt_Enteghal_Khoroj && BetweenKhoroojQt > 0)
                                    val = null;
                                break;
                            // A false Qt_Zayeat_Khoroj hides BetweenKhoroojQt regardless of its
                            // value.
                            case Document.Zayeat:
                                if (!_access.Qt_Zayeat_Khoroj)
                                    val = null;
                                break;
                        }
                    }

                    // A NaN or out-of-range double makes this cast throw. The catch then logs the
                    // exception and returns 0.
                    if (val != null)
                        val = (decimal)BetweenKhoroojQt;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal BetweenKhorojSum { get; set; }

        /// <summary>
        /// Reads BetweenKhorojSum. The EnteghalBeyneAnbar case hides it only when it is positive
        /// and Rialy_Enteghal_Khoroj is false.
        /// </summary>
        public decimal? BetweenKhoroojSumForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderSell:
                                if (!_access.Rialy_Sell_Khoroj)
                                    val = null;
                                break;
                            case Document.OrderBackBuy:
                                if (!_access.Rialy_BackBuy_Khoroj)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Rialy_Anbargardani_Kasr_khoroj && BetweenKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mavad:
                                if (!_access.Rialy_Tolid_Mavad_Khoroj && BetweenKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Rialy_Enteghal_Khoroj && BetweenKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.Zayeat:
                                if (!_access.Rialy_Zayeat_Khoroj)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = BetweenKhorojSum;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        /// <summary>
        /// Read by no member here.
        /// </summary>
        public decimal BetweenRemUnitPrice { get; set; }

        public decimal BetweenTotalSood { get; set; }

        /// <summary>
        /// Independent of AsType and gated only by Rialy_TotalSood, as in the other two sections.
        /// </summary>
        public decimal? BetweenTotalSoodForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Rialy_TotalSood)
                        val = null;

                    if (val != null)
                        val = BetweenTotalSood;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal BetweenRemTotalPrice { get; set; }

        /// <summary>
        /// Gated by Qt_Mande, the same flag as PreRemTotalPriceForDisplay and TotalRemQtForDisplay.
        /// </summary>
        public decimal? BetweenRemTotalPriceForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Qt_Mande)
                        val = null;

                    if (val != null)
                        val = BetweenRemTotalPrice;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal BetweenVisitorPrice { get; set; }

        /// <summary>
        /// Example: BetweenTotalSood = 500 with BetweenKhoroojQt = 4 gives 125, and with
        /// BetweenKhoroojQt = 0 gives 0. Only this section's own figures are used, not the running
        /// totals.
        /// </summary>
        public decimal BetweenUnitSood
        {
            get
            {
                if (BetweenKhoroojQt <= 0)
                    return 0;
                else
                    return Math.Round(BetweenTotalSood / (decimal)BetweenKhoroojQt, 0);
            }
        }

        #endregion

        #region After Date

        /// <summary>
        /// The After members repeat the same pattern again. Unlike the Pre and Between members,
        /// AfterRemTotalPrice, AfterRemUnitPrice and AfterTotalSood also feed the Total members.
        /// </summary>
        public bool AfterRemManfiOnGardesh { set; get; }

        public DateTime AfterDate { set; get; }

        public decimal AfterDiscount { set; get; }

        /// <summary>
        /// Returns AfterDiscount unless _access is set and Rialy_Takhfif is false.
        /// </summary>
        public decimal? AfterDiscountForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Rialy_Takhfif)
                        val = null;

                    if (val != null)
                        val = AfterDiscount;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public double AfterVorrodQt { get; set; }

        /// <summary>
        /// Example: AsType Tolid with Qt_Tolid_Mahsol_Vorod false hides a positive AfterVorrodQt,
        /// while AsType Zayeat has no case here and always shows it.
        /// </summary>
        public decimal? AfterVorrodQtForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderBuy:
                                if (!_access.Qt_Buy_Vorod)
                                    val = null;
                                break;
                            case Document.OrderBackSell:
                                if (!_access.Qt_BackSell_Vorod)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Qt_Anbargardani_Ezafat_Vorod && AfterVorrodQt > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mahsul:
                                if (!_access.Qt_Tolid_Mahsol_Vorod && AfterVorrodQt > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Qt_Enteghal_Vorod && AfterVorrodQt > 0)
                                    val = null;
                                break;
                        }
                    }

                    // Reached only while val is still the 0 marker, so the double value is
                    // converted here and replaces the marker.
                    if (val != null)
                        val = (decimal)AfterVorrodQt;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal AfterVorrodSum { get; set; }

        /// <summary>
        /// The Rialy_ flag of the matching case decides. For the AnbarGardani, Tolid and
        /// EnteghalBeyneAnbar cases, zero and negative sums stay visible.
        /// </summary>
        public decimal? AfterVorrodSumForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderBuy:
                                if (!_access.Rialy_Buy_Vorod)
                                    val = null;
                                break;
                            case Document.OrderBackSell:
                                if (!_access.Rialy_BackSell_Vorod)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Rialy_Anbargardani_Ezafat_Vorod && AfterVorrodSum > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mahsul:
                                if (!_access.Rialy_Tolid_Mahsol_Vorod && AfterVorrodSum > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Rialy_Enteghal_Vorod && AfterVorrodSum > 0)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = AfterVorrodSum;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public double AfterKhoroojQt { get; set; }

        /// <summary>
        /// Example: AsType OrderBackBuy with Qt_BackBuy_Khoroj false returns null, even for
        /// AfterKhoroojQt = 0.
        /// </summary>
        public decimal? AfterKhoroojQtForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderSell:
                                if (!_access.Qt_Sell_Khoroj)
                                    val = null;
                                break;
                            case Document.OrderBackBuy:
                                if (!_access.Qt_BackBuy_Khoroj)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Qt_Anbargardani_Kasr_Khoroj && AfterKhoroojQt > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mavad:
                                if (!_access.Qt_Tolid_Mavad_Khoroj && AfterKhoroojQt > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Qt_Enteghal_Khoroj && AfterKhoroojQt > 0)
                                    val = null;
                                break;
                            // Zayeat is hidden on a false flag regardless of sign, like the order
                            // cases.
                            case Document.Zayeat:
                                if (!_access.Qt_Zayeat_Khoroj)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = (decimal)AfterKhoroojQt;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal AfterKhorojSum { get; set; }

        /// <summary>
        /// Reads AfterKhorojSum with the Rialy_ Khorooj flags. The AnbarGardani case reads
        /// Rialy_Anbargardani_Kasr_khoroj.
        /// </summary>
        public decimal? AfterKhoroojSumForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null)
                    {
                        switch (AsType)
                        {
                            case Document.OrderSell:
                                if (!_access.Rialy_Sell_Khoroj)
                                    val = null;
                                break;
                            case Document.OrderBackBuy:
                                if (!_access.Rialy_BackBuy_Khoroj)
                                    val = null;
                                break;
                            case Document.AnbarGardani:
                                if (!_access.Rialy_Anbargardani_Kasr_khoroj && AfterKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.Tolid:
                            case Document.Tolid_Mavad:
                                if (!_access.Rialy_Tolid_Mavad_Khoroj && AfterKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.EnteghalBeyneAnbar:
                                if (!_access.Rialy_Enteghal_Khoroj && AfterKhorojSum > 0)
                                    val = null;
                                break;
                            case Document.Zayeat:
                                if (!_access.Rialy_Zayeat_Khoroj)
                                    val = null;
                                break;
                        }
                    }

                    if (val != null)
                        val = AfterKhorojSum;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        /// <summary>
        /// TotalRemUnitPrice returns this value directly.
        /// </summary>
        public decimal AfterRemUnitPrice { get; set; }

        /// <summary>
        /// TotalSood returns this value directly, so both AfterTotalSoodForDisplay and
        /// TotalSoodForDisplay show the same number under the same flag.
        /// </summary>
        public decimal AfterTotalSood { get; set; }

        public decimal? AfterTotalSoodForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Rialy_TotalSood)
                        val = null;

                    if (val != null)
                        val = AfterTotalSood;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        /// <summary>
        /// TotalRemTotalPrice returns this value directly.
        /// </summary>
        public decimal AfterRemTotalPrice { get; set; }

        public decimal? AfterRemTotalPriceForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Qt_Mande)
                        val = null;

                    if (val != null)
                        val = AfterRemTotalPrice;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        public decimal AfterVisitorPrice { get; set; }

        /// <summary>
        /// Example: AfterTotalSood = 90 and AfterKhoroojQt = 0.5 gives 180. A negative
        /// AfterKhoroojQt gives 0.
        /// </summary>
        public decimal AfterUnitSood
        {
            get
            {
                if (AfterKhoroojQt <= 0)
                    return 0;
                else
                    return Math.Round(AfterTotalSood / (decimal)AfterKhoroojQt, 0);
            }
        }

        #endregion

        #region Total Date

        /// <summary>
        /// Example: Vorrod quantities of 10, 5 and 2 across the three sections total 17.
        /// </summary>
        public double TotalVorodQt => PreVorrodQt + BetweenVorrodQt + AfterVorrodQt;

        /// <summary>
        /// Plain decimal sum of the three section sums with no flag check. Callers that need gating
        /// must use the ForDisplay members.
        /// </summary>
        public decimal TotalVorodSum => PreVorrodSum + BetweenVorrodSum + AfterVorrodSum;

        public double TotalKhorojQt => PreKhoroojQt + BetweenKhoroojQt + AfterKhoroojQt;

        public decimal TotalKhorojSum => PreKhorojSum + BetweenKhorojSum + AfterKhorojSum;

        /// <summary>
        /// Example: Vorrod 17 minus Khorooj 3 + 4 + 1 = 8 gives 9. The result goes negative when
        /// Khorooj exceeds Vorrod, and the double sums can carry floating-point error.
        /// </summary>
        public double TotalRemQt => TotalVorodQt - TotalKhorojQt;

        /// <summary>
        /// Gated by Qt_Mande alone, with no positivity check, so a negative remainder is shown as
        /// is. The double-to-decimal cast can throw, and in that case the getter logs and returns
        /// 0.
        /// </summary>
        public decimal? TotalRemQtForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Qt_Mande)
                        val = null;

                    if (val != null)
                        val = (decimal)TotalRemQt;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        /// <summary>
        /// Takes the After section's value, not a sum of the three sections. Pre and Between
        /// remaining prices never reach this total.
        /// </summary>
        public decimal TotalRemTotalPrice => AfterRemTotalPrice;

        /// <summary>
        /// Likewise taken from the After section only.
        /// </summary>
        public decimal TotalRemUnitPrice => AfterRemUnitPrice;

        /// <summary>
        /// Equal to AfterTotalSood alone. PreTotalSood and BetweenTotalSood are not added in.
        /// </summary>
        public decimal TotalSood => AfterTotalSood;

        /// <summary>
        /// Hidden when _access is set and Rialy_Totalsood is false. Otherwise it returns
        /// AfterTotalSood through TotalSood.
        /// </summary>
        public decimal? TotalSoodForDisplay
        {
            get
            {
                decimal? val = (decimal)0;
                try
                {
                    if (_access != null && !_access.Rialy_TotalSood)
                        val = null;

                    if (val != null)
                        val = TotalSood;
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "");
                }

                return val;
            }
        }

        #endregion

        /// <summary>
        /// A null access is accepted, and then every ForDisplay getter passes its raw figure
        /// through. The reference is kept, so later changes to the flags on that object change what
        /// the getters return.
        /// </summary>
        public KardexViewModel(clsKardexAccess access)
        {
            _access = access;
        }
    } 
}
