/*
 * Supplies one debit Moein Guid that falls back to a default when unset, and a Tafsil Guid that is
 * always null.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class AmaniVorodCodingSettings
    {
        public Guid Debit_MoeinGuid_Product
        {
            get
            {
                // Guid.Empty and CLSMoein50 both trigger the fallback, which is stored in the
                // field, so assigning CLSMoein50 reads back as CLSMoein_HesabEntezami_Digaran.
                if (debit_MoeinGuid_Product == Guid.Empty || debit_MoeinGuid_Product == ParentDefaults.MoeinCoding.CLSMoein50)
                {
                    debit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein_HesabEntezami_Digaran;
                }
                return debit_MoeinGuid_Product;
            }
            set
            {
                debit_MoeinGuid_Product = value;
            }
        }

        public Guid? Debit_TafsilGuid_Product
        {
            get
            {
                return null;
            }

        }
        private Guid debit_MoeinGuid_Product = Guid.Empty;
    }
}
