/*
 * Lists detail-line codes as int values grouped in numeric blocks, such as 9101–9103, 9300–9308
 * and 9400–9408, and gives them no PersianName labels.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum DocumentDet
    {
	    /// <summary>
	    /// Block prefixes line up with Document values: 91xx with Reception = 1, 93xx with
	    /// OrderSell = 3, and 1100–1900 with Document 11–19. Inside a block the last digits are
	    /// sparse, so 9306 and 9402 have no member.
	    /// </summary>
	    DaryaftN = 9101,
	    DaryaftCh = 9102,
	    DaryaftH = 9103,

	    PardakhtN = 9201,
	    PardakhtChSh = 9202,
	    PardakhtChAshkhas = 9203,
	    PardakhtBank = 9204,

	    SellPrd = 9300,
	    SellService = 9301,
	    SellDiscount = 9302,
	    SellKeraye = 9303,
	    SellBazaryab = 9304,
	    SellMaliyat = 9305,
	    SellTax = 9307,
	    SellAvarez = 9308,

	    BuyPrd = 9400,
	    BuyDiscount = 9401,
	    BuyKeraye = 9403,
	    BuyMaliyat = 9405,
	    BuyHFactorBuy = 9406,
	    BuyTax = 9407,
	    BuyAvarez = 9408,

	    HDarAval2Re = 9501,
	    HParAval2Re = 9502,
	    Aval2ReBank = 9503,
	    Aval2ReSandogh = 9504,
	    ChParAval2Re = 9505,
	    ChDarAval2Re = 9506,
	    MojodiAval2Re = 9507,

	    BargashtChDarAval2Re = 9601,
	    BargashtChdarTol2Re = 9602,

	    BargashtBuyPrd = 9700,
	    BargashtBuyDiscount = 9702,
	    BargashtBuyKeraye = 9703,
	    BargashtBuyTax = 9707,
	    BargashtBuyAvarez = 9708,

	    BargashtSellPrd = 9800,
	    BargashtSellDiscount = 9802,
	    BargashtSellKeraye = 9803,
	    BargashtSellBazaryab = 9804,
	    BargashtSellTax = 9807,
	    BargashtSellAvarez = 9808,

	    ChShBargashtiAval2Re = 9901,
	    ChShBargashtiTol2Re = 9902,

	    PardakhtCheckSh = 1100,
	    VajheCheckN = 1200,
	    EnteghalVajhBeinBank = 1300,
	    EnteghalVajhBeinSandogh = 1400,
	    KasrKarmozdAzBank = 1500,
	    VarizVajheNBeBank = 1600,
	    VarizSoodBeBank = 1700,
	    BardasshtNAzBank = 1800,
	    ElamVosolCh = 1900,

	    /// <summary>
	    /// SanadHesabdari at 5000 is declared before Tolid at 2000; every value is explicit, so
	    /// declaration order does not change the numbers.
	    /// </summary>
	    SanadHesabdari = 5000,
	    Tolid = 2000,
	    Zayeat = 2100,


	    None = 0,
    }
}
