using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class BackSellCodingSettings
    {
        /// <summary>
        /// کد حسابداری موین کالا بدهکار حساب ریز کالا
        /// </summary>
        public int Debit_Moein_Product { get; set; } = 32;
        /// <summary>
        /// کد حسابداری موین کالا بدهکار حساب ریز کالا
        /// </summary>
        public Guid Debit_MoeinGuid_Product
        {
            get
            {
                if (debit_MoeinGuid_Product == Guid.Empty)
                {
                    debit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein32;
                }

                return debit_MoeinGuid_Product;
            }

            set
            {
                debit_MoeinGuid_Product = value;
            }
        }
        private Guid debit_MoeinGuid_Product = Guid.Empty;

        /// <summary>
        /// کد حسابداری تفضیل کالا  بدهکار حساب ریز کالا
        /// </summary>
        public int Debit_Tafsil_Product { get; set; } = 29770; //محصولات
        /// <summary>
        /// کد حسابداری تفضیل کالا  بدهکار حساب ریز کالا
        /// </summary>
        public Guid Debit_TafsilGuid_Product
        {
            get
            {
                if (debit_TafsilGuid_Product == Guid.Empty)
                {
                    debit_TafsilGuid_Product = ParentDefaults.TafsilCoding.CLSTafsil29770; //محصولات
                }

                return debit_TafsilGuid_Product;
            }

            set
            {
                debit_TafsilGuid_Product = value;
            }
        }
        private Guid debit_TafsilGuid_Product = Guid.Empty;





        /// <summary>
        /// کد حسابداری موین تخفیف فروش کل فاکتور بستانکار حساب برگشت از فروش
        /// </summary>
        public int Credit_Moein_Discount { get; set; } = 20;
        /// <summary>
        /// کد حسابداری موین تخفیف فروش کل فاکتور بستانکار حساب برگشت از فروش
        /// </summary>
        public Guid Credit_MoeinGuid_Discount
        {
            get
            {
                if (credit_MoeinGuid_Discount == Guid.Empty)
                {
                    credit_MoeinGuid_Discount = ParentDefaults.MoeinCoding.CLSMoein20;
                }

                return credit_MoeinGuid_Discount;
            }

            set
            {
                credit_MoeinGuid_Discount = value;
            }
        }
        private Guid credit_MoeinGuid_Discount = Guid.Empty;
        /// <summary>
        /// کد حسابداری تفضیل تخفیف فروش کل فاکتور بستانکار حساب برگشت از فروش
        /// </summary>
        public int Credit_Tafsil_Discount { get; set; } = 29769;
        /// <summary>
        /// کد حسابداری تفضیل تخفیف فروش کل فاکتور بستانکار حساب برگشت از فروش
        /// </summary>
        public Guid Credit_TafsilGuid_Discount
        {
            get
            {
                if (credit_TafsilGuid_Discount == Guid.Empty)
                {
                    credit_TafsilGuid_Discount = ParentDefaults.TafsilCoding.CLSTafsil29769;
                }

                return credit_TafsilGuid_Discount;
            }

            set
            {
                credit_TafsilGuid_Discount = value;
            }
        }
        private Guid credit_TafsilGuid_Discount = Guid.Empty;





        /// <summary>
        /// کد حسابداری موین کالا بدهکار مالیات حساب برگشت از فروش
        /// </summary>
        public int Debit_Moein_Tax { get; set; } = 49;
        /// <summary>
        /// کد حسابداری موین کالا بدهکار مالیات حساب برگشت از فروش
        /// </summary>
        public Guid Debit_MoeinGuid_Tax
        {
            get
            {
                if (debit_MoeinGuid_Tax == Guid.Empty)
                {
                    debit_MoeinGuid_Tax = ParentDefaults.MoeinCoding.CLSMoein49;
                }

                return debit_MoeinGuid_Tax;
            }

            set
            {
                debit_MoeinGuid_Tax = value;
            }
        }
        private Guid debit_MoeinGuid_Tax = Guid.Empty;
        /// <summary>
        /// کد حسابداری تفضیل کالا بدهکار مالیات حساب برگشت از فروش
        /// </summary>
        public int Debit_Tafsil_Tax { get; set; } = 29773;
        /// <summary>
        /// کد حسابداری تفضیل کالا بدهکار مالیات حساب برگشت از فروش
        /// </summary>
        public Guid Debit_TafsilGuid_Tax
        {
            get
            {
                if (debit_TafsilGuid_Tax == Guid.Empty)
                {
                    debit_TafsilGuid_Tax = ParentDefaults.TafsilCoding.CLSTafsil29773;
                }

                return debit_TafsilGuid_Tax;
            }

            set
            {
                debit_TafsilGuid_Tax = value;
            }
        }
        private Guid debit_TafsilGuid_Tax = Guid.Empty;
        /// <summary>
        /// مبنای محاسبه مالیات
        /// </summary>
        public float Percent_Tax { get; set; } = 6;





        /// <summary>
        /// کد حسابداری موین کالا بدهکار عوارض حساب برگشت از فروش
        /// </summary>
        public int Debit_Moein_Avarez { get; set; } = 29843;
        /// <summary>
        /// کد حسابداری موین کالا بدهکار عوارض حساب برگشت از فروش
        /// </summary>
        public Guid Debit_MoeinGuid_Avarez
        {
            get
            {
                if (debit_MoeinGuid_Avarez == Guid.Empty)
                {
                    debit_MoeinGuid_Avarez = ParentDefaults.MoeinCoding.CLSMoein29843;
                }

                return debit_MoeinGuid_Avarez;
            }

            set
            {
                debit_MoeinGuid_Avarez = value;
            }
        }
        private Guid debit_MoeinGuid_Avarez = Guid.Empty;
        /// <summary>
        /// کد حسابداری تفضیل کالا بدهکار عوارض حساب برگشت از فروش
        /// </summary>
        public int Debit_Tafsil_Avarez { get; set; } = 29772;
        /// <summary>
        /// کد حسابداری تفضیل کالا بدهکار عوارض حساب برگشت از فروش
        /// </summary>
        public Guid Debit_TafsilGuid_Avarez
        {
            get
            {
                if (debit_TafsilGuid_Avarez == Guid.Empty)
                {
                    debit_TafsilGuid_Avarez = ParentDefaults.TafsilCoding.CLSTafsil29772;
                }

                return debit_TafsilGuid_Avarez;
            }

            set
            {
                debit_TafsilGuid_Avarez = value;
            }
        }
        private Guid debit_TafsilGuid_Avarez = Guid.Empty;
        /// <summary>
        /// مبنای محاسبه عوارض
        /// </summary>
        public float Percent_Avarez { get; set; } = 3;
    }
}
