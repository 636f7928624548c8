/*
 * Holds Moein and Tafsil account pairs for product, discount, Keraye, tax and Avarez lines, plus
 * tax and Avarez percentages. Each account appears twice: as a plain int with an initializer, and
 * as a Guid property whose getter substitutes a ParentDefaults constant when the backing field is
 * Guid.Empty. The int and Guid members are not linked in code, so changing one never updates the
 * other. Discount is the only pair on the debit side; the rest are credit.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class BackBuyCodingSettings
    {
        /// <summary>
        /// A plain stored number that Credit_MoeinGuid_Product does not read. Setting it to 40
        /// leaves the Guid getter returning whatever it returned before.
        /// </summary>
        public int Credit_Moein_Product { get; set; } = 33;
        public Guid Credit_MoeinGuid_Product
        {
            get
            {
                // The default is applied on read. On a fresh instance the first get stores and
                // returns CLSMoein33. If Guid.Empty is set later, the next get applies CLSMoein33
                // again, so assigning Guid.Empty acts as a reset. Every Guid property in this
                // class follows this pattern.
                if (credit_MoeinGuid_Product == Guid.Empty)
                {
                    credit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein33;
                }
                return credit_MoeinGuid_Product;
            }
            set
            {
                credit_MoeinGuid_Product = value;
            }
        }

        /// <summary>
        /// The Tafsil counterpart of the product Moein. Its default 29775 and the getter's
        /// CLSTafsil29775 are separate literals, so editing one default leaves the other as it was.
        /// </summary>
        public int Credit_Tafsil_Product { get; set; } = 29775;
        public Guid Credit_TafsilGuid_Product
        {
            get
            {
                if (credit_TafsilGuid_Product == Guid.Empty)
                {
                    credit_TafsilGuid_Product = ParentDefaults.TafsilCoding.CLSTafsil29775;
                }
                return credit_TafsilGuid_Product;
            }
            set
            {
                credit_TafsilGuid_Product = value;
            }
        }

        /// <summary>
        /// The discount pair sits on the debit side, unlike the other pairs here. BuyCodingSettings
        /// uses the same default codes for discount, but on its credit side.
        /// </summary>
        public int Debit_Moein_Discount { get; set; } = 21;
        public Guid Debit_MoeinGuid_Discount
        {
            get
            {
                if (debit_MoeinGuid_Discount == Guid.Empty)
                {
                    debit_MoeinGuid_Discount = ParentDefaults.MoeinCoding.CLSMoein21;
                }
                return debit_MoeinGuid_Discount;
            }
            set
            {
                debit_MoeinGuid_Discount = value;
            }
        }

        public int Debit_Tafsil_Discount { get; set; } = 29774;
        public Guid Debit_TafsilGuid_Discount
        {
            get
            {
                if (debit_TafsilGuid_Discount == Guid.Empty)
                {
                    debit_TafsilGuid_Discount = ParentDefaults.TafsilCoding.CLSTafsil29774;
                }
                return debit_TafsilGuid_Discount;
            }
            set
            {
                debit_TafsilGuid_Discount = value;
            }
        }

        /// <summary>
        /// Keraye, tax and Avarez all use credit-side names and follow the same int-plus-Guid
        /// layout as the product pair.
        /// </summary>
        public int Credit_Moein_Keraye { get; set; } = 31;
        public Guid Credit_MoeinGuid_Keraye
        {
            get
            {
                if (credit_MoeinGuid_Keraye == Guid.Empty)
                {
                    credit_MoeinGuid_Keraye = ParentDefaults.MoeinCoding.CLSMoein31;
                }
                return credit_MoeinGuid_Keraye;
            }
            set
            {
                credit_MoeinGuid_Keraye = value;
            }
        }

        public int Credit_Tafsil_Keraye { get; set; } = 29771;
        public Guid Credit_TafsilGuid_Keraye
        {
            get
            {
                if (credit_TafsilGuid_Keraye == Guid.Empty)
                {
                    credit_TafsilGuid_Keraye = ParentDefaults.TafsilCoding.CLSTafsil29771;
                }
                return credit_TafsilGuid_Keraye;
            }
            set
            {
                credit_TafsilGuid_Keraye = value;
            }
        }

        public int Credit_Moein_Tax { get; set; } = 49;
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

        public int Credit_Tafsil_Tax { get; set; } = 29773;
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

        /// <summary>
        /// Stored as a float with no range check here. Any value, including zero or a negative
        /// number, is kept as given.
        /// </summary>
        public float Percent_Tax { get; set; } = 6;

        public int Credit_Moein_Avarez { get; set; } = 29843;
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

        public int Credit_Tafsil_Avarez { get; set; } = 29772;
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

        /// <summary>
        /// Like Percent_Tax, this is a plain float that nothing in this class applies to any
        /// amount.
        /// </summary>
        public float Percent_Avarez { get; set; } = 3;

        /// <summary>
        /// The backing fields start as Guid.Empty, so the first read of each Guid property applies
        /// its ParentDefaults fallback. Reading a property can therefore change its field.
        /// </summary>
        private Guid credit_MoeinGuid_Product = Guid.Empty;
        private Guid credit_TafsilGuid_Product = Guid.Empty;
        private Guid debit_MoeinGuid_Discount = Guid.Empty;
        private Guid debit_TafsilGuid_Discount = Guid.Empty;
        private Guid credit_MoeinGuid_Keraye = Guid.Empty;
        private Guid credit_TafsilGuid_Keraye = Guid.Empty;
        private Guid credit_MoeinGuid_Tax = Guid.Empty;
        private Guid credit_TafsilGuid_Tax = Guid.Empty;
        private Guid credit_MoeinGuid_Avarez = Guid.Empty;
        private Guid credit_TafsilGuid_Avarez = Guid.Empty;
    }
}
