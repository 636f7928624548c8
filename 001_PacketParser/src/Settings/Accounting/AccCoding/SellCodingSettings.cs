using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class SellCodingSettings
    {
        /// <summary>
        /// کد حسابداری موین کالا  ریشه حساب فروش
        /// </summary>
        public int Credit_Moein_Product { get; set; } = 16; //کالا = موین 16
        /// <summary>
        /// کد حسابداری موین کالا  ریشه حساب فروش
        /// </summary>
        public Guid Credit_MoeinGuid_Product
        {
            get
            {
                if (credit_MoeinGuid_Product == Guid.Empty)
                {
                    credit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein16; //کالا = موین 16
                }

                return credit_MoeinGuid_Product;
            }

            set
            {
                credit_MoeinGuid_Product = value;
            }
        }
        private Guid credit_MoeinGuid_Product = Guid.Empty;

        /// <summary>
        /// کد حسابداری تفضیل کالا  ریشه حساب فروش
        /// </summary>
        public int Credit_Tafsil_Product { get; set; } = 29767;
        /// <summary>
        /// کد حسابداری تفضیل کالا  ریشه حساب فروش
        /// </summary>
        public Guid Credit_TafsilGuid_Product
        {
            get
            {
                if (credit_TafsilGuid_Product == Guid.Empty)
                {
                    credit_TafsilGuid_Product = ParentDefaults.TafsilCoding.CLSTafsil29767;
                }

                return credit_TafsilGuid_Product;
            }

            set
            {
                credit_TafsilGuid_Product = value;
            }
        }
        private Guid credit_TafsilGuid_Product = Guid.Empty;




        /// <summary>
        /// کد حسابداری موین تخفیف فروش کل فاکتور بدهکار حساب فروش
        /// </summary>
        public int Debit_Moein_Discount { get; set; } = 20;//بدهکلر 20
        /// <summary>
        /// کد حسابداری موین تخفیف فروش کل فاکتور بدهکار حساب فروش
        /// </summary>
        public Guid Debit_MoeinGuid_Discount
        {
            get
            {
                if (debit_MoeinGuid_Discount == Guid.Empty)
                {
                    debit_MoeinGuid_Discount = ParentDefaults.MoeinCoding.CLSMoein20;//بدهکلر 20
                }

                return debit_MoeinGuid_Discount;
            }

            set
            {
                debit_MoeinGuid_Discount = value;
            }
        }
        private Guid debit_MoeinGuid_Discount = Guid.Empty;//بدهکلر 20
        /// <summary>
        /// کد حسابداری تفضیل تخفیف فروش کل فاکتور بدهکار حساب فروش
        /// </summary>
        public int Debit_Tafsil_Discount { get; set; } = 29769;
        /// <summary>
        /// کد حسابداری تفضیل تخفیف فروش کل فاکتور بدهکار حساب فروش
        /// </summary>
        public Guid Debit_TafsilGuid_Discount
        {
            get
            {
                if (debit_TafsilGuid_Discount == Guid.Empty)
                {
                    debit_TafsilGuid_Discount = ParentDefaults.TafsilCoding.CLSTafsil29769;
                }

                return debit_TafsilGuid_Discount;
            }

            set
            {
                debit_TafsilGuid_Discount = value;
            }
        }
        private Guid debit_TafsilGuid_Discount = Guid.Empty;




        /// <summary>
        /// کد حسابداری موین کالا بستانکار مالیات حساب فروش
        /// </summary>
        public int Credit_Moein_Tax { get; set; } = 49;
        /// <summary>
        /// کد حسابداری موین کالا بستانکار مالیات حساب فروش
        /// </summary>
        public Guid Credit_MoeinGuid_Tax
        {
            get
            {
                if (credit_MoeinGuid_Tax == Guid.Empty)
                {
                    credit_MoeinGuid_Tax = ParentDefaults.MoeinCoding.CLSMoein49;
                }

                return credit_MoeinGuid_Tax;
            }

            set
            {
                credit_MoeinGuid_Tax = value;
            }
        }
        private Guid credit_MoeinGuid_Tax = Guid.Empty;
        /// <summary>
        /// کد حسابداری تفضیل کالا بستانکار مالیات حساب فروش
        /// </summary>
        public int Credit_Tafsil_Tax { get; set; } = 29773;
        /// <summary>
        /// کد حسابداری تفضیل کالا بستانکار مالیات حساب فروش
        /// </summary>
        public Guid Credit_TafsilGuid_Tax
        {
            get
            {
                if (credit_TafsilGuid_Tax == Guid.Empty)
                {
                    credit_TafsilGuid_Tax = ParentDefaults.TafsilCoding.CLSTafsil29773;
                }

                return credit_TafsilGuid_Tax;
            }

            set
            {
                credit_TafsilGuid_Tax = value;
            }
        }
        private Guid credit_TafsilGuid_Tax = Guid.Empty;
        /// <summary>
        /// مبنای محاسبه مالیات
        /// </summary>
        public float Percent_Tax { get; set; } = 6;




        /// <summary>
        /// کد حسابداری موین کالا بستانکار عوارض حساب فروش
        /// </summary>
        public int Credit_Moein_Avarez { get; set; } = 29843;
        /// <summary>
        /// کد حسابداری موین کالا بستانکار عوارض حساب فروش
        /// </summary>
        public Guid Credit_MoeinGuid_Avarez
        {
            get
            {
                if (credit_MoeinGuid_Avarez == Guid.Empty)
                {
                    credit_MoeinGuid_Avarez = ParentDefaults.MoeinCoding.CLSMoein29843;
                }

                return credit_MoeinGuid_Avarez;
            }

            set
            {
                credit_MoeinGuid_Avarez = value;
            }
        }
        private Guid credit_MoeinGuid_Avarez = Guid.Empty;
        /// <summary>
        /// کد حسابداری تفضیل کالا بستانکار عوارض حساب فروش
        /// </summary>
        public int Credit_Tafsil_Avarez { get; set; } = 29772;
        /// <summary>
        /// کد حسابداری تفضیل کالا بستانکار عوارض حساب فروش
        /// </summary>
        public Guid Credit_TafsilGuid_Avarez
        {
            get
            {
                if (credit_TafsilGuid_Avarez == Guid.Empty)
                {
                    credit_TafsilGuid_Avarez = ParentDefaults.TafsilCoding.CLSTafsil29772;
                }

                return credit_TafsilGuid_Avarez;
            }

            set
            {
                credit_TafsilGuid_Avarez = value;
            }
        }
        private Guid credit_TafsilGuid_Avarez = Guid.Empty;
        /// <summary>
        /// مبنای محاسبه عوارض
        /// </summary>
        public float Percent_Avarez { get; set; } = 3;
    }
}
