/*
 * Holds Moein and Tafsil account pairs for product, discount, Keraye, tax and Avarez lines, plus
 * tax and Avarez percentages. Each account is kept both as an int code and as a Guid property.
 * Every Guid getter replaces an empty backing field with a ParentDefaults constant and stores it,
 * so the first read fixes the value until a non-empty one is set. Discount is the only credit-side
 * pair; all the others are debit. Apart from the product pair, the defaults match
 * BackBuyCodingSettings with the sides reversed.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class BuyCodingSettings
    {
        /// <summary>
        /// Debit_MoeinGuid_Product does not read this. Setting it to 20 still leaves the Guid at
        /// CLSMoein17 unless the Guid itself is assigned.
        /// </summary>
        public int Debit_Moein_Product { get; set; } = 17;
        public Guid Debit_MoeinGuid_Product
        {
            get
            {
                // Example: on a new instance the first get sees Guid.Empty, stores CLSMoein17 and
                // returns it. If Guid.Empty is set later, the next get stores CLSMoein17 again.
                if (debit_MoeinGuid_Product == Guid.Empty)
                {
                    debit_MoeinGuid_Product =  ParentDefaults.MoeinCoding.CLSMoein17;
                }
                return debit_MoeinGuid_Product;
            }
            set
            {
                debit_MoeinGuid_Product = value;
            }
        }

        /// <summary>
        /// The product Tafsil default. The int 29768 and the getter's CLSTafsil29768 are separate
        /// literals, so changing one default leaves the other as it was.
        /// </summary>
        public int Debit_Tafsil_Product { get; set; } = 29768;
        public Guid Debit_TafsilGuid_Product
        {
            get
            {
                if (debit_TafsilGuid_Product == Guid.Empty)
                {
                    debit_TafsilGuid_Product = ParentDefaults.TafsilCoding.CLSTafsil29768;
                }
                return debit_TafsilGuid_Product;
            }
            set
            {
                debit_TafsilGuid_Product = value;
            }
        }

        /// <summary>
        /// Discount is credited here, while product, Keraye, tax and Avarez are debited.
        /// </summary>
        public int Credit_Moein_Discount { get; set; } = 21;
        public Guid Credit_MoeinGuid_Discount
        {
            get
            {
                if (credit_MoeinGuid_Discount == Guid.Empty)
                {
                    credit_MoeinGuid_Discount = ParentDefaults.MoeinCoding.CLSMoein21;
                }
                return credit_MoeinGuid_Discount;
            }
            set
            {
                credit_MoeinGuid_Discount = value;
            }
        }

        public int Credit_Tafsil_Discount { get; set; } = 29774;
        public Guid Credit_TafsilGuid_Discount
        {
            get
            {
                if (credit_TafsilGuid_Discount == Guid.Empty)
                {
                    credit_TafsilGuid_Discount = ParentDefaults.TafsilCoding.CLSTafsil29774;
                }
                return credit_TafsilGuid_Discount;
            }
            set
            {
                credit_TafsilGuid_Discount = value;
            }
        }

        /// <summary>
        /// Keraye, tax and Avarez each follow the same int-plus-Guid layout and fallback rule as
        /// the product pair.
        /// </summary>
        public int Debit_Moein_Keraye { get; set; } = 31;
        public Guid Debit_MoeinGuid_Keraye
        {
            get
            {
                if (debit_MoeinGuid_Keraye == Guid.Empty)
                {
                    debit_MoeinGuid_Keraye = ParentDefaults.MoeinCoding.CLSMoein31;
                }
                return debit_MoeinGuid_Keraye;
            }
            set
            {
                debit_MoeinGuid_Keraye = value;
            }
        }

        public int Debit_Tafsil_Keraye { get; set; } = 29771;
        public Guid Debit_TafsilGuid_Keraye
        {
            get
            {
                if (debit_TafsilGuid_Keraye == Guid.Empty)
                {
                    debit_TafsilGuid_Keraye = ParentDefaults.TafsilCoding.CLSTafsil29771;
                }
                return debit_TafsilGuid_Keraye;
            }
            set
            {
                debit_TafsilGuid_Keraye = value;
            }
        }

        /// <summary>
        /// The tax pair defaults to 49 and CLSMoein49, the same codes as the credit-side tax pair
        /// in BackBuyCodingSettings.
        /// </summary>
        public int Debit_Moein_Tax { get; set; } = 49;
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

        public int Debit_Tafsil_Tax { get; set; } = 29773;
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

        public int Debit_Moein_Avarez { get; set; } = 29843;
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

        public int Debit_Tafsil_Avarez { get; set; } = 29772;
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

        /// <summary>
        /// Plain floats with defaults of 6 and 3. Nothing in this class checks them or applies them
        /// to amounts.
        /// </summary>
        public float Percent_Tax { get; set; } = 6;
        public float Percent_Avarez { get; set; } = 3;

        /// <summary>
        /// These start as Guid.Empty, the value each getter treats as unset. Because the getters
        /// write their fallback here, reading a property changes state.
        /// </summary>
        private Guid debit_MoeinGuid_Product = Guid.Empty;
        private Guid debit_TafsilGuid_Product = Guid.Empty;
        private Guid credit_MoeinGuid_Discount = Guid.Empty;
        private Guid credit_TafsilGuid_Discount = Guid.Empty;
        private Guid debit_MoeinGuid_Keraye = Guid.Empty;
        private Guid debit_TafsilGuid_Keraye = Guid.Empty;
        private Guid debit_MoeinGuid_Tax = Guid.Empty;
        private Guid debit_TafsilGuid_Tax = Guid.Empty;
        private Guid debit_MoeinGuid_Avarez = Guid.Empty;
        private Guid debit_TafsilGuid_Avarez = Guid.Empty;
    }
}
