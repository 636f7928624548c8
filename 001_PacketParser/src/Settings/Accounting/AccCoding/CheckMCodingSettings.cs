/*
 * Keeps the debit Reception account both as int codes and as Guids with ParentDefaults fallbacks,
 * and exposes the int codes a second time through a and b.
 */
using PacketParser.DefaultsCoding;
using System;

namespace PacketParser.Settings.Accounting.AccCoding
{
    public class CheckMCodingSettings
    {

        /// <summary>
        /// a reads and writes Debit_Tafsil_Reception, so the two names always hold the same value.
        /// Its attribute default matches that property's initializer.
        /// </summary>
        [System.ComponentModel.DefaultValue(29766)]
        public int a
        {
            get { return Debit_Tafsil_Reception; }
            set { Debit_Tafsil_Reception = value; }
        }

        /// <summary>
        /// b forwards to Debit_Moein_Reception in the same way.
        /// </summary>
        [System.ComponentModel.DefaultValue(29976)]
        public int b
        {
            get { return Debit_Moein_Reception; }
            set { Debit_Moein_Reception = value; }
        }

        public Guid Debit_MoeinGuid_Reception
        {
            get
            {
                // The int codes are not consulted here. An empty field falls back to
                // CLSMoein29976, and the result is stored.
                if (debit_MoeinGuid_Reception == Guid.Empty)
                {
                    debit_MoeinGuid_Reception = ParentDefaults.MoeinCoding.CLSMoein29976;
                }
                return debit_MoeinGuid_Reception;
            }
            set
            {
                debit_MoeinGuid_Reception = value;
            }
        }

        public Guid Debit_TafsilGuid_Reception
        {
            get
            {
                if (debit_TafsilGuid_Reception == Guid.Empty)
                {
                    debit_TafsilGuid_Reception = ParentDefaults.TafsilCoding.CLSTafsil29766;
                }
                return debit_TafsilGuid_Reception;
            }
            set
            {
                debit_TafsilGuid_Reception = value;
            }
        }

        [System.ComponentModel.DefaultValue(29766)]
        public int Debit_Tafsil_Reception { get; set; } = 29766;

        [System.ComponentModel.DefaultValue(29976)]
        public int Debit_Moein_Reception { get; set; } = 29976;

        /// <summary>
        /// No initializer is needed, because a Guid field defaults to Guid.Empty, which the getters
        /// treat as unset.
        /// </summary>
        private Guid debit_MoeinGuid_Reception;
        private Guid debit_TafsilGuid_Reception;
    }
}
