/*
 * Document and record kinds stored as a short, each with a Persian display name. Values run 0 to
 * 28 without gaps, then 31, 32, 43 to 50, 60, 102 and 200 to 208; the gaps hold no member.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

   public enum Document : short
        {

            /// <summary>
            /// None is 0 and is therefore the value of default(Document).
            /// </summary>
            [PersianName("")]
            None = 0,
            [PersianName("سند دریافت")]
            Reception = 1,
            [PersianName("سند پرداخت")]
            Pardakht = 2,
            [PersianName("فاکتور فروش")]
            OrderSell = 3,
            [PersianName("فاکتور خرید")]
            OrderBuy = 4,
            [PersianName("افتتاح حساب")]
            EftetaheHesab = 5,
            [PersianName("برگشت چک مشتریان")]
            CheckAshkhasBargasht = 6,
            [PersianName("فاکتور برگشت از خرید")]
            OrderBackBuy = 7,
            [PersianName("فاکتور برگشت از فروش")]
            OrderBackSell = 8,
            [PersianName("برگشت چک پرداختنی")]
            CheckShakhsiBargasht = 9,
            [PersianName("پیش فاکتور فروش")]
            PishFactor = 10,
            [PersianName("اعلام پرداخت چک پرداختنی")]
            CheckShakhshiElameVosol = 11,
            [PersianName("نقد کردن چک مشتریان")]
            CheckAshkhasNaghdKardan = 12,
            [PersianName("انتقال وجه بین بانک ها")]
            BankBankEnteghal = 13,
            [PersianName("انتقال وجه بین صندوقها")]
            SandoghSandoghEnteghal = 14,
            [PersianName("کسر کارمزد بانک")]
            BankKasreKarmozd = 15,
            [PersianName("واریز نقد به بانک")]
            BankVarizeNaghd = 16,
            [PersianName("واریز سود به بانک")]
            BankVarizeSood = 17,
            /// <summary>
            /// BankDaryafteNaghd at 18 has the same Persian name as BankVarizeNaghd at 16, so a
            /// lookup by display name cannot tell them apart.
            /// </summary>
            [PersianName("واریز نقد به بانک")]
            BankDaryafteNaghd = 18,
            [PersianName("وصول چک مشتریان")]
            CheckAshkhasVosol = 19,
            [PersianName("تولید")]
            Tolid = 20,
            [PersianName("ضایعات")]
            Zayeat = 21,
            [PersianName("انتقال بین انبارها")]
            EnteghalBeyneAnbar = 22,
            [PersianName("یادداشت")]
            Note = 23,
            [PersianName("انبارگردانی")]
            AnbarGardani = 24,
            [PersianName("لیست توزیع")]
            TozieeList = 25,
            [PersianName("کالای امانی دیگران نزد ما")]
            AmaniVorod = 26,
            [PersianName("کالای امانی ما نزد دیگران")]
            AmaniKhoroj = 27,
            [PersianName("سیستم بایگانی فایل")]
            FileManagement = 28,
            /// <summary>
            /// Sell_SelectionListCustomer and Sell_SelectionListBazaryab use their own member names
            /// as their Persian names. The values 29 and 30 are skipped before them.
            /// </summary>
            [PersianName("Sell_SelectionListCustomer")]
            Sell_SelectionListCustomer = 31,
            [PersianName("Sell_SelectionListBazaryab")]
            Sell_SelectionListBazaryab = 32,
            /// <summary>
            /// Tolid_Hazine, Tolid_Mahsul and Tolid_Mavad sit at 43 to 45, separate from Tolid at
            /// 20 and TolidFormula at 207.
            /// </summary>
            [PersianName("هزینه های تولید")]
            Tolid_Hazine = 43,
            [PersianName("کالای تولید شده")]
            Tolid_Mahsul = 44,
            [PersianName("مواد اولیه مصرف شده")]
            Tolid_Mavad = 45,
            [PersianName("گزارش فروش لیستی از اشخاص")]
            RPTSellSelectionListCustomer = 46,
            [PersianName("گزارش فروش بازاریاب ها")]
            RPTSellSelectionListVisitor = 47,
            [PersianName("گزارش وضعیت پرسنل")]
            Main = 48,
            [PersianName("اسناد دریافتنی")]
            CheckM = 49,
            [PersianName("سند حسابداری")]
            Sanad = 50,
            [PersianName("سند چکها")]
            CheckSanad = 60,
            /// <summary>
            /// CheckSh, at 102, stands alone between CheckSanad at 60 and the block that starts at
            /// 200.
            /// </summary>
            [PersianName("اسناد پرداختنی")]
            CheckSh = 102,
            /// <summary>
            /// From 200 onward the values run in order without gaps up to Mandeh at 208.
            /// </summary>
            [PersianName("اشخاص")]
            CustomerLog =200,
            [PersianName("کالاها")]
            ProductLog=201,
            [PersianName("قفل-اکتیویشین")]
            LkInfo=202,
            [PersianName("رسید تحویل کالا")]
            Resid = 203,
            [PersianName("عملیات اسناد دریافتنی")]
            ChequeMOperation= 204,
            [PersianName("عملیات اسناد پرداختنی")]
            ChequeShOperation=205,
            [PersianName("پیش خرید")]
            OrderPreBuy=206,
            [PersianName("فرمول تولید")]
            TolidFormula=207,
            /// <summary>
            /// Mandeh is the only member here without a PersianName attribute.
            /// </summary>
            Mandeh = 208

        }
