/*
 * Supplies six Moein Guids, each filled from a ParentDefaults constant the first time it is read
 * while its backing field is Guid.Empty. Customer and Sayer share CLSMoein9 as their default, so
 * with no values set both return the same Guid.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting
{
    public class TafsilLevelSettings
    {
        public Guid CustomerMoeinGuid
        {
            get
            {
                // The fallback is stored, so later reads return it without rechecking. Assigning
                // Guid.Empty resets the property to CLSMoein9 on its next read.
                if (customerMoeinGuid == Guid.Empty)
                {
                    customerMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein9;
                }
                return customerMoeinGuid;
            }
            set
            {
                customerMoeinGuid = value;
            }
        }

        public Guid SandoghMoeinGuid
        {
            get
            {
                if (sandoghMoeinGuid == Guid.Empty)
                {
                    sandoghMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein7;
                }
                return sandoghMoeinGuid;
            }
            set
            {
                sandoghMoeinGuid = value;
            }
        }

        /// <summary>
        /// BankMoeinGuid falls back to CLSMoein4, and SandoghMoeinGuid above falls back to
        /// CLSMoein7.
        /// </summary>
        public Guid BankMoeinGuid
        {
            get
            {
                if (bankMoeinGuid == Guid.Empty)
                {
                    bankMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein4;
                }
                return bankMoeinGuid;
            }
            set
            {
                bankMoeinGuid = value;
            }
        }

        /// <summary>
        /// Hazine defaults to CLSMoein11 and Bardasht to CLSMoein3, each using the same stored
        /// fallback.
        /// </summary>
        public Guid HazineMoeinGuid
        {
            get
            {
                if (hazineMoeinGuid == Guid.Empty)
                {
                    hazineMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein11;
                }
                return hazineMoeinGuid;
            }
            set
            {
                hazineMoeinGuid = value;
            }
        }

        public Guid BardashtMoeinGuid
        {
            get
            {
                if (bardashtMoeinGuid == Guid.Empty)
                {
                    bardashtMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein3;
                }
                return bardashtMoeinGuid;
            }
            set
            {
                bardashtMoeinGuid = value;
            }
        }

        /// <summary>
        /// This has the same default as CustomerMoeinGuid. Changing one property after construction
        /// does not affect the other, since each has its own field.
        /// </summary>
        public Guid SayerMoeinGuid
        {
            get
            {
                if (sayerMoeinGuid == Guid.Empty)
                {
                    sayerMoeinGuid = ParentDefaults.MoeinCoding.CLSMoein9;
                }
                return sayerMoeinGuid;
            }
            set
            {
                sayerMoeinGuid = value;
            }
        }

        /// <summary>
        /// All start as Guid.Empty, the value each getter treats as not set.
        /// </summary>
        private Guid customerMoeinGuid = Guid.Empty;
        private Guid sandoghMoeinGuid = Guid.Empty;
        private Guid bankMoeinGuid = Guid.Empty;
        private Guid hazineMoeinGuid = Guid.Empty;
        private Guid bardashtMoeinGuid = Guid.Empty;
        private Guid sayerMoeinGuid = Guid.Empty;
    }
}
