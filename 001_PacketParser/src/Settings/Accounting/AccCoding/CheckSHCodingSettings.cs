/*
 * Keeps the debit Pardakht account both as int codes and as Guids with ParentDefaults fallbacks,
 * and mirrors the int codes through a and b.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class CheckSHCodingSettings
    {

        /// <summary>
        /// a and b are pass-throughs to Debit_Tafsil_Pardakht and Debit_Moein_Pardakht, so setting
        /// either name changes both.
        /// </summary>
        [System.ComponentModel.DefaultValue(29765)]
        public int a
        {
            get { return Debit_Tafsil_Pardakht; }
            set { Debit_Tafsil_Pardakht = value; }
        }

        [System.ComponentModel.DefaultValue(10)]
        public int b
        {
            get { return Debit_Moein_Pardakht; }
            set { Debit_Moein_Pardakht = value; }
        }

        public Guid Debit_MoeinGuid_Pardakht
        {
            get
            {
                // An empty field is replaced by CLSMoein10 and kept. The int Debit_Moein_Pardakht
                // plays no part in this.
                if (debit_MoeinGuid_Pardakht == Guid.Empty)
                {
                    debit_MoeinGuid_Pardakht = ParentDefaults.MoeinCoding.CLSMoein10;
                }
                return debit_MoeinGuid_Pardakht;
            }
            set
            {
                debit_MoeinGuid_Pardakht = value;
            }
        }

        public Guid Debit_TafsilGuid_Pardakht
        {
            get
            {
                if (debit_TafsilGuid_Pardakht == Guid.Empty)
                {
                    debit_TafsilGuid_Pardakht = ParentDefaults.TafsilCoding.CLSTafsil29765;
                }
                return debit_TafsilGuid_Pardakht;
            }
            set
            {
                debit_TafsilGuid_Pardakht = value;
            }
        }

        [System.ComponentModel.DefaultValue(29765)]
        public int Debit_Tafsil_Pardakht { get; set; } = 29765;

        /// <summary>
        /// DefaultValue only describes the default to tools such as serializers. The initializer is
        /// what actually sets 10.
        /// </summary>
        [System.ComponentModel.DefaultValue(10)]
        public int Debit_Moein_Pardakht { get; set; } = 10;

        private Guid debit_MoeinGuid_Pardakht;
        private Guid debit_TafsilGuid_Pardakht;
    }
}
