/*
 * Supplies a credit Moein Guid that defaults to CLSMoein50, and a Tafsil Guid that is always null.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class ZayeatCodingSettings
    {
        public Guid Credit_MoeinGuid_Product
        {
            get
            {
                // Only Guid.Empty triggers the fallback here. AmaniKhorojCodingSettings and
                // AmaniVorodCodingSettings instead treat CLSMoein50 itself as unset.
                if (credit_MoeinGuid_Product == Guid.Empty)
                {
                    credit_MoeinGuid_Product = ParentDefaults.MoeinCoding.CLSMoein50;
                }
                return credit_MoeinGuid_Product;
            }
            set
            {
                credit_MoeinGuid_Product = value;
            }
        }

        public Guid? Credit_TafsilGuid_Product
        {
            get
            {
                return null;
            }
        }

        private Guid credit_MoeinGuid_Product = Guid.Empty;
    }
}
