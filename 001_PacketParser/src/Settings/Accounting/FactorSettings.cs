/*
 * Holds invoice and sale settings: display flags, warning levels, rounding and extra-fee values,
 * installment days, lottery values, and numbering options for the fish number. Most defaults are
 * set by initializers, and the DefaultValue attributes mostly mirror them. A static key name sits
 * beside the instance settings.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Settings.Accounting
{
    public class FactorSettings
    {
        /// <summary>
        /// Static, so it belongs to the type rather than to any stored settings instance.
        /// </summary>
        public static string FishNumberLastResetTimeKey { get; } = "FishNumberLastResetTime";

        [DefaultValue(true)]
        public bool ShowOrderShortCutKey { get; set; } = true;

        public bool ShowBuyHazine { get; set; }

        [DefaultValue(true)]
        public bool Sell_Resturan_ReceptionNaghdForm { get; set; } = true;

        public bool DefSell_Resturan { get; set; }

        public bool Sell_Resturan_ShowMaliatCol { get; set; }

        public bool Show_BazaryabForm { get; set; }

        public bool Enable_BazaryabZarib { get; set; }

        public bool NewFactorAfterSave { get; set; }

        public bool PRDJozee { get; set; }

        public bool ViewBankNumber { get; set; }

        public bool NewSerial { get; set; }

        public bool FactorFotroshgahiSearchCust { get; set; }

        [DefaultValue(false)]
        public bool FactorFotroshgahiShowIsChecked { get; set; }

        [DefaultValue(true)]
        public bool FactorFotroshgahiShowKala { get; set; } = true;

        /// <summary>
        /// Starts at Warning, as does PrdTekrari.
        /// </summary>
        public ReturnedState Sell_LowerThanBahayeTamamShodeh { get; set; } = PacketParser.Entities.ReturnedState.Warning;

        [DefaultValue(PacketParser.Entities.ReturnedState.Warning)]
        public ReturnedState Sell_LowerThanBahayeTamamShodeh_Med { get; set; } = PacketParser.Entities.ReturnedState.Warning;

        public ReturnedState PrdTekrari { get; set; } = PacketParser.Entities.ReturnedState.Warning;

        /// <summary>
        /// Outstanding_Order and BackSell_WithoutDesc have no initializer and are only marked None.
        /// </summary>
        [DefaultValue(ReturnedState.None)]
        public ReturnedState Outstanding_Order { get; set; }

        [DefaultValue(ReturnedState.None)]
        public ReturnedState BackSell_WithoutDesc { get; set; }

        /// <summary>
        /// KasreRial and AddHazine start at zero; KasrRialAuto and AddHazineAuto are separate
        /// switches.
        /// </summary>
        public decimal KasreRial { get; set; }

        public decimal AddHazine { get; set; }

        public bool KasrRialAuto { get; set; }

        public bool AddHazineAuto { get; set; }

        public bool Tasviye { get; set; }

        [DefaultValue(true)]
        public bool ShowTasviyeForm { get; set; } = true;

        /// <summary>
        /// TasviyeDay starts at 10 and TasviyeYadavari at 3.
        /// </summary>
        [DefaultValue(10)]
        public int TasviyeDay { get; set; } = 10;

        [DefaultValue(3)]
        public int TasviyeYadavari { get; set; } = 3;

        /// <summary>
        /// An int starting at 1, separate from the EnPriceType SellType on AccGlobalSettings.
        /// </summary>
        [DefaultValue(1)]
        public int SellType { get; set; } = 1;

        public bool Res_Enable { get; set; }

        [DefaultValue(false)]
        public bool InvoiceOrderIntroductionMethod { get; set; } = false;

        [DefaultValue(false)]
        public bool OrderSellIntroductionMethod { get; set; } = false;

        [DefaultValue(false)]
        public bool OrderSellShowOtherInformations { get; set; } = false;

        /// <summary>
        /// The three Res_String*Title labels default to Persian texts.
        /// </summary>
        [DefaultValue("پیک")]
        public string Res_String1Title { get; set; } = "پیک";

        [DefaultValue("سالن")]
        public string Res_String2Title { get; set; } = "سالن";

        [DefaultValue("بیرون")]
        public string Res_String3Title { get; set; } = "بیرون";

        public bool BackSell2Sell { get; set; }

        public bool LotteryEnable { get; set; }

        public bool LotteryRound { get; set; }

        [DefaultValue(true)]
        public bool Res_Tajmi { get; set; } = true;

        public bool SayerVisible { get; set; }

        public bool BazaryabVisible { get; set; }

        public bool DiscountVisible { get; set; }

        public bool Bazaryab2Visible { get; set; }

        [DefaultValue(400)]
        public int PRDWidth { get; set; } = 400;

        [DefaultValue(1)]
        public int ReceptionDef { get; set; } = 1;

        public bool MaliatVisible { get; set; }

        /// <summary>
        /// Decimal cannot be an attribute argument, so the default is given as a type plus the
        /// string "-1". LotteryReward uses the same form.
        /// </summary>
        [DefaultValue(typeof(decimal), "-1")]
        public decimal LotteryPrice { get; set; } = -1;

        [DefaultValue(typeof(decimal), "-1")]
        public decimal LotteryReward { get; set; } = -1;

        [DefaultValue(true)]
        public bool PicMojodi { get; set; } = true;

        [DefaultValue(false)]
        public bool ForceCreditLimit { get; set; } = false;

        [DefaultValue(true)]
        public bool Service { get; set; } = true;

        [DefaultValue(true)]
        public bool Product { get; set; } = true;

        public bool InsertPRDQT { get; set; }

        public bool ViewPRDForm { get; set; }

        /// <summary>
        /// No initializer, so this is null until it is set.
        /// </summary>
        public List<TimeSpan> FishNoResetTimeList { get; set; }

        /// <summary>
        /// Starts at 1.
        /// </summary>
        [DefaultValue(1)]
        public int FishNoStartIndex { get; set; } = 1;

        /// <summary>
        /// Guid.Empty until a product is chosen.
        /// </summary>
        public Guid ExcessServiceProductGuid { get; set; }

        public bool ExcessServiceStaticPrice { get; set; }

        public bool ExcessServiceDynamicPrice { get; set; }

        /// <summary>
        /// A double starting at 1.
        /// </summary>
        [DefaultValue(1)]
        public double Percent { get; set; } = 1;
    }
}
