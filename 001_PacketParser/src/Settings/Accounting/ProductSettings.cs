/*
 * Keeps product preferences: labels for technical fields, price levels, buy terms and the serial
 * caption, plus grid flags and a discount value for each price level. It also holds window sizes,
 * custom product lists, and nested barcode, report, serial and display settings. Label getters
 * fall back to built-in Persian names when the stored value is null or empty, and list getters
 * hand out copies. WebsitePriceDiscount, declared alongside, keeps website price options with its
 * own fallback for the price type.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using JaegerMonitor = PacketParser.Entities.JaegerMonitor;

namespace PacketParser.Settings.Accounting
{
    public class ProductSettings
    {
        #region properties

        /// <summary>
        /// Obsolete with error set to true makes any source reference to this property fail to
        /// compile. It does not block reflection-based access such as serialization.
        /// </summary>
        [Obsolete("moved to WebUser", true)]
        public bool PRDSite_JustMojood { get; set; }
        
        private List<ProductsSpecialSettings> customListPrdForAndroid;
        /// <summary>
        /// The getter builds a new list with ToList, so adding or removing items on the result
        /// leaves the stored list unchanged; the items themselves are still shared. The setter
        /// stores the given reference as is, and null stays null. CustomList below works the same
        /// way.
        /// </summary>
        public List<ProductsSpecialSettings>? CustomListPrdForAndroid
        {
            get => customListPrdForAndroid?.ToList();
            set => customListPrdForAndroid = value;
        }

        private List<ProductsSpecialSettings> customList;
        public List<ProductsSpecialSettings>? CustomList
        {
            get => customList?.ToList();
            set => customList = value;
        }

        [Obsolete("moved to WebUser", true)]
        public string PRD_MessageNoPrice { get; set; } = "";


        private EnPriceType pRDSite_DefPrice;
        #endregion
        /// <summary>
        /// Both accessors create WebsitePriceDiscounted when it is null, so even a read can have
        /// that side effect. Any exception in that step is logged and swallowed, and the getter
        /// still returns the stored price type.
        /// </summary>
        [DefaultValue((short)0)]
        [Obsolete("Use RegularPrice in Product", true)]
        public EnPriceType PRDSite_DefPrice
        {

            get
            {
                try
                {
                    if (WebsitePriceDiscounted == null)
                    {
                        WebsitePriceDiscounted = new();
                    }
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                }


                return pRDSite_DefPrice;
            }
            set
            {
                try
                {
                    pRDSite_DefPrice = value;
                if (WebsitePriceDiscounted == null)
                {
                    WebsitePriceDiscounted = new();
                }
                }
                catch (Exception e)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
                }

            }
        }

        /// <summary>
        /// These backing fields stay null until set. The matching properties below replace null or
        /// empty with a default label.
        /// </summary>
        private string technicalInfo1Name;
        private string technicalInfo2Name;
        private string technicalInfo3Name;
        private string technicalInfo4Name;
        private string technicalInfo5Name;
        private string technicalInfo6Name;
        private string technicalInfo7Name;
        private string technicalInfo8Name;

        /// <summary>
        /// An empty string counts as unset. Assigning "" or null makes the getter return the
        /// built-in Persian label, so the label never reads back empty. The other seven
        /// technical-info properties follow the same rule.
        /// </summary>
        public string TechnicalInfo1Name
		{
			get
			{
				if (!string.IsNullOrEmpty(technicalInfo1Name))
					return technicalInfo1Name;
				return "مشخصه فنی یک";
			}
			set => technicalInfo1Name = value;
		}

		public string TechnicalInfo2Name
		{
			get
			{
				if (!string.IsNullOrEmpty(technicalInfo2Name))
					return technicalInfo2Name;
				return "مشخصه فنی دو";
			}
			set => technicalInfo2Name = value;
		}

		public string TechnicalInfo3Name
		{
			get
			{
				if (!string.IsNullOrEmpty(technicalInfo3Name))
					return technicalInfo3Name;
				return "مشخصه فنی سه";
			}
			set => technicalInfo3Name = value;
		}

		public string TechnicalInfo4Name
		{
			get
			{
				if (!string.IsNullOrEmpty(technicalInfo4Name))
					return technicalInfo4Name;
				return "مشخصه فنی چهار";
			}
			set => technicalInfo4Name = value;
		}

		public string TechnicalInfo5Name
		{
			get
			{
				if (!string.IsNullOrEmpty(technicalInfo5Name))
					return technicalInfo5Name;
				return "مشخصه فنی پنج";
			}
			set => technicalInfo5Name = value;
		}

		public string TechnicalInfo6Name
		{
			get
			{
				if (!string.IsNullOrEmpty(technicalInfo6Name))
					return technicalInfo6Name;
				return "مشخصه فنی شش";
			}
			set => technicalInfo6Name = value;
		}

		public string TechnicalInfo7Name
		{
			get
			{
				if (!string.IsNullOrEmpty(technicalInfo7Name))
					return technicalInfo7Name;
				return "مشخصه فنی هفت";
			}
			set => technicalInfo7Name = value;
		}

		public string TechnicalInfo8Name
		{
			get
			{
				if (!string.IsNullOrEmpty(technicalInfo8Name))
					return technicalInfo8Name;
				return "مشخصه فنی هشت";
			}
			set => technicalInfo8Name = value;
		}

		/// <summary>
		/// The eight sell-level names use the same null-or-empty fallback, each with its own
		/// built-in default. Clearing one restores its default on the next read.
		/// </summary>
		private string sell1Name;
		public string Sell1Name
		{
			get
			{
				if (!string.IsNullOrEmpty(sell1Name))
					return sell1Name;
				return "خرده فروشی";
			}
			set
			{
				sell1Name = value;
			}
		}
		private string sell2Name;
		public string Sell2Name
		{
			get
			{
				if (!string.IsNullOrEmpty(sell2Name))
					return sell2Name;
				return "جزیی";
			}
			set
			{
				sell2Name = value;
			}
		}
		private string sell3Name;
		public string Sell3Name
		{
			get
			{
				if (!string.IsNullOrEmpty(sell3Name))
					return sell3Name;
				return "کلی";
			}
			set
			{
				sell3Name = value;
			}
		}
		private string sell4Name;
		public string Sell4Name
		{
			get
			{
				if (!string.IsNullOrEmpty(sell4Name))
					return sell4Name;
				return "همکار درجه1";
			}
			set
			{
				sell4Name = value;
			}
		}
		private string sell5Name;
		public string Sell5Name
		{
			get
			{
				if (!string.IsNullOrEmpty(sell5Name))
					return sell5Name;
				return "همکار درجه2";
			}
			set
			{
				sell5Name = value;
			}
		}
		private string sell6Name;
		public string Sell6Name
		{
			get
			{
				if (!string.IsNullOrEmpty(sell6Name))
					return sell6Name;
				return "همکار درجه3";
			}
			set
			{
				sell6Name = value;
			}
		}
		private string sell7Name;
		public string Sell7Name
		{
			get
			{
				if (!string.IsNullOrEmpty(sell7Name))
					return sell7Name;
				return "فصلی";
			}
			set
			{
				sell7Name = value;
			}
		}
		private string sell8Name;
		public string Sell8Name
		{
			get
			{
				if (!string.IsNullOrEmpty(sell8Name))
					return sell8Name;
				return "نمایشگاه";
			}
			set
			{
				sell8Name = value;
			}
		}
		/// <summary>
		/// The three buy names and Serial_Caption below follow the same null-or-empty fallback.
		/// </summary>
		private string buy1Name;
		public string Buy1Name
		{
			get
			{
				if (!string.IsNullOrEmpty(buy1Name))
					return buy1Name;
				return "نقدی";
			}
			set
			{
				buy1Name = value;
			}
		}
		private string buy2Name;
		public string Buy2Name
		{
			get
			{
				if (!string.IsNullOrEmpty(buy2Name))
					return buy2Name;
				return "یک ماهه";
			}
			set
			{
				buy2Name = value;
			}
		}
		private string buy3Name;
		public string Buy3Name
		{
			get
			{
				if (!string.IsNullOrEmpty(buy3Name))
					return buy3Name;
				return "سه ماهه";
			}
			set
			{
				buy3Name = value;
			}
		}
		private string serial_caption;
		public string Serial_Caption {
			get
			{
				if (!string.IsNullOrEmpty(serial_caption))
					return serial_caption;
				return "سریال";
			}
			set
			{
				serial_caption = value;
			}
		}

		/// <summary>
		/// Only the first two sell levels show in the product grid by default. Levels three to
		/// eight have no initializer, so they start false.
		/// </summary>
		public bool Sell1PRDGrid { get; set; } = true;

		public bool Sell2PRDGrid { get; set; } = true;

		public bool Sell3PRDGrid { get; set; }
		public bool Sell4PRDGrid { get; set; }
		public bool Sell5PRDGrid { get; set; }
		public bool Sell6PRDGrid { get; set; }
		public bool Sell7PRDGrid { get; set; }
		public bool Sell8PRDGrid { get; set; }
		public bool Sell1PRDFactor { get; set; }
		public bool Sell2PRDFactor { get; set; }

		/// <summary>
		/// The Anbar grid flags use the same split: levels one and two start true, with
		/// DefaultValue(true) to match, and the rest start false.
		/// </summary>
		[DefaultValue(true)]
		public bool Sell1AnbarGrid { get; set; } = true;

		[DefaultValue(true)]
		public bool Sell2AnbarGrid { get; set; } = true;


		public bool Sell3AnbarGrid { get; set; }
		public bool Sell4AnbarGrid { get; set; }
		public bool Sell5AnbarGrid { get; set; }
		public bool Sell6AnbarGrid { get; set; }
		public bool Sell7AnbarGrid { get; set; }
		public bool Sell8AnbarGrid { get; set; }



		/// <summary>
		/// Each price level has its own discount value, and every one starts at 1. The attribute
		/// takes typeof(decimal) plus a string because a decimal literal is not a valid attribute
		/// argument.
		/// </summary>
		[DefaultValue(typeof(decimal), "1")]
		public decimal Sell_Discount_1 { get; set; } = 1;
		[DefaultValue(typeof(decimal), "1")]
		public decimal Sell_Discount_2 { get; set; } = 1;
		[DefaultValue(typeof(decimal), "1")]
		public decimal Sell_Discount_3 { get; set; } = 1;
		[DefaultValue(typeof(decimal), "1")]
		public decimal Sell_Discount_4 { get; set; } = 1;
		[DefaultValue(typeof(decimal), "1")]
		public decimal Sell_Discount_5 { get; set; } = 1;
		[DefaultValue(typeof(decimal), "1")]
		public decimal Sell_Discount_6 { get; set; } = 1;
		[DefaultValue(typeof(decimal), "1")]
		public decimal Sell_Discount_7 { get; set; } = 1;
		[DefaultValue(typeof(decimal), "1")]
		public decimal Sell_Discount_8 { get; set; } = 1;

		/// <summary>
		/// Sell2 through sell8 each return their own property. Sell1 and every other enum value
		/// reach the default arm and return Sell_Discount_1. For example, sell5 on a fresh instance
		/// returns Sell_Discount_5, which is 1. The JaegerMonitor is disposed on return, and an
		/// exception is logged and yields 0.
		/// </summary>
		public decimal Sell_Discount(EnPriceType level)
		{
			using var jm = new JaegerMonitor();

			try
			{
				switch (level)
				{
					case EnPriceType.sell2:
						return Sell_Discount_2;
					case EnPriceType.sell3:
						return Sell_Discount_3;
					case EnPriceType.sell4:
						return Sell_Discount_4;
					case EnPriceType.sell5:
						return Sell_Discount_5;
					case EnPriceType.sell6:
						return Sell_Discount_6;
					case EnPriceType.sell7:
						return Sell_Discount_7;
					case EnPriceType.sell8:
						return Sell_Discount_8;
					default:
						return Sell_Discount_1;
				}
			}
			catch (Exception e)
			{
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
				return 0;
			}



		}

		public bool Buy1ShowPRDGrid { get; set; }
		public bool Buy2ShowPRDGrid { get; set; }
		public bool Buy3ShowPRDGrid { get; set; }

		public bool T1Enable { get; set; }
		public bool T2Enable { get; set; }
		public bool T3Enable { get; set; }
		public bool T4Enable { get; set; }
		public bool T5Enable { get; set; }
		public bool T6Enable { get; set; }
		public bool T7Enable { get; set; }
		public bool T8Enable { get; set; }
		public bool TSEnable { get; set; }
		public bool TSShow { get; set; }
		public bool TSAutoTakmil { get; set; }

		
        #region Bug

        public bool PRDCode { get; set; }

		[Obsolete("", true)]
		public int ProductsMainTop { get; set; }

		/// <summary>
		/// The DefaultValue argument is cast to short so its type matches the property. A boxed int
		/// 800 would not compare equal to a boxed short 800 when defaults are checked.
		/// ProductsMainH below does the same.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)800)]
		public short ProductsMainW { get; set; } =(short)800;

		[System.ComponentModel.DefaultValue((short)600)]
		public short ProductsMainH { get; set; } = (short)600;

		[System.ComponentModel.DefaultValue(true)]
		public bool PicEnable { get; set; } = true;
        #endregion

        #region product side menu
        [DefaultValue(true)]
        public bool FullScreen  { get; set; } = true;
        #endregion
        [DefaultValue(true)]
		public bool SaveLastInterfaceSettings { get; set; } = true;
        [DefaultValue(true)]
        public bool PriceAndRPTLeft { get; set; } = true;

        public bool AutoSellAfterBuy { get; set; }

		/// <summary>
		/// Unlike the technical-info labels, the ResidT names are plain auto-properties. Assigning
		/// an empty string keeps them empty instead of falling back to the initial label.
		/// </summary>
		[DefaultValue("مدل")]
		public string ResidT1Name { get; set; } = "مدل";

		[DefaultValue("رنگ")]
		public string ResidT2Name { get; set; } = "رنگ";

		[DefaultValue("سریال")]
		public string ResidT3Name { get; set; } = "سریال";

		[DefaultValue("معایب")]
		public string ResidT4Name { get; set; } = "معایب";

		[DefaultValue("درخواست ها")]
		public string ResidT5Name { get; set; } = "درخواست ها";

		public bool ChandVahedi { get; set; }

        #region nps2342

        /// <summary>
        /// The nested settings objects here and below are created at construction, so a new
        /// instance has none of them null. They become null only if something assigns null later.
        /// </summary>
        public BarCodeSettings BarcodeSettings { get; set; } = new();

		[Obsolete("moved to WebUser", true)]
		public WebsitePriceDiscount WebsitePriceDiscounted { get; set; } = new WebsitePriceDiscount();
		
		public Guid DefaultProductGuid { get; set; }

		public ProductReportSettings Report { get; set; } = new();

		public ProductSerialSettings Serial { get; set; } = new();

		public ProductDisplaySettings Display { get; set; } = new();

		
        #endregion
    }

    /// <summary>
    /// The Type getter treats the enum's zero value as unset. When the field holds
    /// default(EnPriceType), the getter writes sell1 into it and returns sell1, so an assigned zero
    /// reads back as sell1.
    /// </summary>
    public class WebsitePriceDiscount
	{

		[DefaultValue(true)]
		public bool IsDiscounted { get; set; } = true;
		private EnPriceType type = EnPriceType.sell1;
		public EnPriceType Type
		{
			get
			{
				if (type == default)
					type = EnPriceType.sell1;
				return type;
			}
			set
			{
				type = value;
			}
		}
		/// <summary>
		/// RoundedPrice starts at 250 and, unlike IsDiscounted, has no DefaultValue attribute.
		/// </summary>
		public decimal RoundedPrice { get; set; } = 250;
	}

}
