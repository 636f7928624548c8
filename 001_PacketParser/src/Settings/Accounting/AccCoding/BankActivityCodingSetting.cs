/*
 * Supplies Moein and Tafsil Guids for a debit KasrKarmozd pair and a credit VarizSood pair. Each
 * getter replaces an empty backing field with a ParentDefaults constant and stores it. Unlike
 * BuyCodingSettings, there are no int codes alongside the Guids.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class BankActivityCodingSetting
    {
        public Guid Debit_MoeinGuid_KasrKarmozd
        {
            get
            {
                if (debit_MoeinGuid_KasrKarmozd == Guid.Empty)
                {
                    // The fallback is written into the field, so later reads skip the check.
                    // Assigning Guid.Empty restores CLSMoein34 on the next read.
                    debit_MoeinGuid_KasrKarmozd = ParentDefaults.MoeinCoding.CLSMoein34;
                }
                return debit_MoeinGuid_KasrKarmozd;
            }
            set
            {
                debit_MoeinGuid_KasrKarmozd = value;
            }
        }

        public Guid Debit_TafsilGuid_KasrKarmozd
        {
            get
            {
                if (debit_TafsilGuid_KasrKarmozd == Guid.Empty)
                {
                    debit_TafsilGuid_KasrKarmozd = ParentDefaults.TafsilCoding.CLSTafsil4400;
                }
                return debit_TafsilGuid_KasrKarmozd;
            }
            set
            {
                debit_TafsilGuid_KasrKarmozd = value;
            }
        }

        /// <summary>
        /// This is on the credit side, unlike the KasrKarmozd pair above, which is debit.
        /// </summary>
        public Guid Credit_MoeinGuid_VarizSood
        {
            get
            {
                if (credit_MoeinGuid_VarizSood == Guid.Empty)
                {
                    credit_MoeinGuid_VarizSood = ParentDefaults.MoeinCoding.CLSMoein29;
                }
                return credit_MoeinGuid_VarizSood;
            }
            set
            {
                credit_MoeinGuid_VarizSood = value;
            }
        }

        public Guid Credit_TafsilGuid_VarizSood
        {
            get
            {
                if (credit_TafsilGuid_VarizSood == Guid.Empty)
                {
                    credit_TafsilGuid_VarizSood = ParentDefaults.TafsilCoding.CLSTafsil440;
                }
                return credit_TafsilGuid_VarizSood;
            }
            set
            {
                credit_TafsilGuid_VarizSood = value;
            }
        }

        /// <summary>
        /// All four fields start empty, so a new instance resolves every Guid from ParentDefaults
        /// on its first read.
        /// </summary>
        private Guid debit_MoeinGuid_KasrKarmozd = Guid.Empty;
        private Guid debit_TafsilGuid_KasrKarmozd = Guid.Empty;
        private Guid credit_MoeinGuid_VarizSood = Guid.Empty;
        private Guid credit_TafsilGuid_VarizSood = Guid.Empty;

    }
}
