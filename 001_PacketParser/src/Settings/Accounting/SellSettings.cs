/*
 * Plain options for selling: FactorByCode, two suggestion switches with eight min/max bands,
 * optional account Guids, and display flags. The class has no logic of its own.
 */
using System;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    public class SellSettings
    {
        public bool FactorByCode { get; set; } = false;
        public bool SegestSellPriceQT { get; set; }
        public bool SegestSellPrice { get; set; }

        /// <summary>
        /// Eight numbered min/max pairs, all zero by default. Nothing here checks that a min is not
        /// above its max.
        /// </summary>
        public decimal Sell1MinSegest { get; set; }
        public decimal Sell1MaxSegest { get; set; }
        public decimal Sell2MinSegest { get; set; }
        public decimal Sell2MaxSegest { get; set; }
        public decimal Sell3MinSegest { get; set; }
        public decimal Sell3MaxSegest { get; set; }
        public decimal Sell4MinSegest { get; set; }
        public decimal Sell4MaxSegest { get; set; }
        public decimal Sell5MinSegest { get; set; }
        public decimal Sell5MaxSegest { get; set; }
        public decimal Sell6MinSegest { get; set; }
        public decimal Sell6MaxSegest { get; set; }
        public decimal Sell7MinSegest { get; set; }
        public decimal Sell7MaxSegest { get; set; }
        public decimal Sell8MinSegest { get; set; }
        public decimal Sell8MaxSegest { get; set; }
        /// <summary>
        /// These are nullable with no fallback, unlike the coding settings classes. Null means none
        /// was chosen, and no ParentDefaults constant is substituted.
        /// </summary>
        public Guid? TaxTafsilGuid { get; set; }
        public Guid? TaxMoeinGuid { get; set; }
        public Guid? AvarezTafsilGuid { get; set; }
        public Guid? AvarezMoeinGuid { get; set; }
        public Guid? KerayeMoeinGuid { get; set; }
        public Guid? KerayeTafsilGuid { get; set; }

        /// <summary>
        /// DefaultValue attributes only describe defaults; the initializers set the real values.
        /// Properties without an initializer, like this bool, start at false.
        /// </summary>
        [DefaultValue(false)]
        public bool AddTolidAfterNegativeOrder { get; set; }

        /// <summary>
        /// Each ShowKholaseGardeshCustomer flag starts true, so every item is shown until it is
        /// turned off.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomer { get; set; } = true;
        [DefaultValue(true)]
        public bool SelectDefMotefareghe { get; set; } = true;

        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerExceptionMotafareghe { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerSumOfSell { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerAvgSell3Month { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerSumOfCheckBargashti { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerCountOfCheckBargashti { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerCountOfCheckPasNashode { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerSumOfCheckPasShode { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerSumOfCheckPasNaShode { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerCountOfCheckPasShode { get; set; } = true;
        [DefaultValue(true)]
        public bool ShowKholaseGardeshCustomerDateAndLastSell { get; set; } = true;

        [DefaultValue(false)]
        public bool AddOriginalPriceToOrder { get; set; }

        /// <summary>
        /// The type-plus-string attribute form is needed because attribute arguments cannot be
        /// decimal literals. The initializer sets 1m.
        /// </summary>
        [DefaultValue(typeof(decimal), "1")]
        public decimal OrderSellDefaultQT { get; set; } = 1m;

        [DefaultValue(true)]
        public bool Sell_Resturan_AlbaghiVajh { get; set; } = true;
    }
}
