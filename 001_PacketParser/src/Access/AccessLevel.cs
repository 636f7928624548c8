/*
 * Holds one user's permission set as a tree. The root carries group-id lists and two top-level
 * switches, and each feature area hangs off it as its own object of boolean flags, each area
 * labelled through PersianName. Every area property is created when the instance is built, so a
 * fresh AccessLevel has no null area until a caller assigns one. In the area classes shown, every
 * flag starts as true. The Guid lists start empty, while the two obsolete short lists start as
 * null. The base class Serializable<AccessLevel> is generic over this type itself.
 */
using PacketParser.Entities;
using PersianNameAttribute;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Access
{
    public class AccessLevel : Serializable<AccessLevel>
    {
        /// <summary>
        /// Backing store for TafsilGroupList. It keeps exactly what was assigned, including
        /// duplicates and null, because de-duplication happens only in the getter.
        /// </summary>
        private List<short> tafsilGroupList;


        /// <summary>
        /// Has no initializer, so it is null unless set. PrdGroupListGuid, by contrast, starts as
        /// an empty list.
        /// </summary>
        [Obsolete("please use PrdGroupListGuid")]
        public List<short> PrdGroupList { get; set; }

        [Obsolete("Use TafsilGroupGuids")]
        public List<short> TafsilGroupList
        {
            // Builds a new de-duplicated list on every read, so a stored {3, 3, 5} reads back as 3
            // and 5. Adding to the returned list does not change the stored one. A null backing
            // list yields null through ?. instead of throwing.
            get { return tafsilGroupList?.Distinct().ToList(); }
            // Stores the caller's list reference as is, so later changes the caller makes to that
            // list show up in the next read.
            set { tafsilGroupList = value; }
        }

        /// <summary>
        /// The Guid-based lists start empty rather than null, so callers can add to them without a
        /// null check.
        /// </summary>
        public List<Guid> PrdGroupListGuid { get; set; } = new List<Guid>();
        public List<Guid> TafsilGroupGuid { get; set; } = new List<Guid>();
        public List<Guid> TafsilGroupJustListGuid { get; set; } = new List<Guid>();

        /// <summary>
        /// Has no initializer, so it is 0 by default. DashboardAccess below likewise defaults to
        /// false, unlike the section flags, which start true.
        /// </summary>
        public short LoginAccess { get; set; }
        public bool DashboardAccess { get; set; }




        /// <summary>
        /// Each section from here on is an independent object created with its own defaults.
        /// Assigning through a setter replaces that whole group of flags at once.
        /// </summary>
        [PersianName("دفتر اقساط")]
        public AghsatAccess Aghsat { get; set; } = new AghsatAccess();

        [PersianName("فاکتور امانی ما نزد دیگران")]
        public AmaniSadereAccess AmaniSadere { get; set; } = new AmaniSadereAccess();

        [PersianName("فاکتور امانی دیگران نزد ما")]
        public AmaniVaredeAccess AmaniVarede { get; set; } = new AmaniVaredeAccess();

        [PersianName("بارکد")]
        public BarCodeAccess Barcode { get; set; } = new BarCodeAccess();

        [PersianName("انبارگردانی")]
        public AnbarGardaniAccess AnbarGardani { get; set; } = new AnbarGardaniAccess();

        [PersianName("فاکتور برگشت از خرید")]
        public BackBuyAccess BackBuy { get; set; } = new BackBuyAccess();

        [PersianName("فاکتور برگشت از فروش")]
        public BackSellAccess BackSell { get; set; } = new BackSellAccess();

        [PersianName("بانک")]
        public BankAccess Bank { get; set; } = new BankAccess();

        [PersianName("برداشت")]
        public BardashtAccess Bardasht { get; set; } = new BardashtAccess();

        [PersianName("فاکتور خرید")]
        public BuyAccess Buy { get; set; } = new BuyAccess();

        [PersianName("عملیات چک")]
        public CheckAccess Check { get; set; } = new CheckAccess();

        [PersianName("اشخاص")]
        public CustomerAccess Customers { get; set; } = new CustomerAccess();

        [PersianName("دسته چک")]
        public DasteCheckAccess DasteCheck { get; set; } = new DasteCheckAccess();

        [PersianName("انبار")]
        public DepotAccess Depot { get; set; } = new DepotAccess();

        [PersianName("امکانات")]
        public EmkanatAccess Emkanat { get; set; } = new EmkanatAccess();

        [PersianName("فروشگاه اینترنتی من")]
        public ForoshgahInternetiAccess ForoshgahInterneti { get; set; } = new ForoshgahInternetiAccess();

        [PersianName("Crm")]
        public CrmAccess Crm { get; set; } = new CrmAccess();

        [PersianName("گزارشات پویا")]
        public Gozaresh_PoyaAccess Gozaresh_Poya { get; set; } = new Gozaresh_PoyaAccess();

        [PersianName("حواله بین انبارها")]
        public HavaleBeyneAnbarAccess HavaleBeyneAnbar { get; set; } = new HavaleBeyneAnbarAccess();

        [PersianName("هزینه")]
        public HazineAccess Hazine { get; set; } = new HazineAccess();

        [PersianName("کدینگ حسابها")]
        public HesabAccess Hesab { get; set; } = new HesabAccess();

        [PersianName("گروه تفصیلی")]
        public TafsilLevelAcess TafsilLevel { get; set; } = new TafsilLevelAcess();

        [PersianName("سند حسابداری")]
        public ManualSanadAccess ManualSanad { get; set; } = new ManualSanadAccess();

        [PersianName("سند پرداخت")]
        public PardakhtAccess Pardakht { get; set; } = new PardakhtAccess();

        [PersianName("پیامک")]
        public PayamakAccess Payamak { get; set; } = new PayamakAccess();

        [PersianName("پیش فاکتور فروش")]
        public PishFactor PishFacotr { get; set; } = new PishFactor();

        [PersianName("پیش خرید")]
        public PreBuyAccess PreBuy { get; set; } = new PreBuyAccess();

        [PersianName("کالاها")]
        public ProductAccess Product { get; set; } = new ProductAccess();

        [PersianName("سند دریافت")]
        public ReceptionAccess Reception { get; set; } = new ReceptionAccess();

        [PersianName("گزارشات حسابداری")]
        public ReportsAccess Reports { get; set; } = new ReportsAccess();

        [PersianName("رسید تحویل کالا")]
        public ResidAccess Resid { get; set; } = new ResidAccess();

        [PersianName("صندوق")]
        public SandoghAccess Sandogh { get; set; } = new SandoghAccess();

        [PersianName("فاکتور فروش")]
        public SellAccess Sell { get; set; } = new SellAccess();

        [PersianName("خدمات")]
        public ServicesAccess Services { get; set; } = new ServicesAccess();

        [PersianName("رسید تولید")]
        public TolidAccess Tolid { get; set; } = new TolidAccess();

        [PersianName("ابزارها")]
        public ToolsAccess Tools { get; set; } = new ToolsAccess();

        [PersianName("کاربران")]
        public UserAccess User { get; set; } = new UserAccess();

        [PersianName("فاکتور ضایعات")]
        public ZayeatAccess Zayeat { get; set; } = new ZayeatAccess();

        /// <summary>
        /// Inside this class the simple name Decimal resolves to this DecimalAccess property, not
        /// to System.Decimal, because member lookup wins over the imported type.
        /// </summary>
        [PersianName("ارزها")]
        public DecimalAccess Decimal { get; set; } = new DecimalAccess();

        [PersianName("ویزیتور و تور")]
        public VisitAccess Visit { get; set; } = new VisitAccess();

        [PersianName("وضعیت اسناد")]
        public SanadStatusReportAccess SanadStatus { get; set; } = new SanadStatusReportAccess();

        [PersianName("کارمزد های بانکی")]
        public WageAccess Wage { get; set; } = new WageAccess();

        [PersianName("نقش اشخاص")]
        public CustomerRoleAccess CustomerRole { get; set; } = new CustomerRoleAccess();

        /// <summary>
        /// Starts as an empty list rather than null, matching the Guid lists above.
        /// </summary>
        public List<clsKardexAccess> KardexAccessList { get; set; } = new List<clsKardexAccess>();
    }
}
