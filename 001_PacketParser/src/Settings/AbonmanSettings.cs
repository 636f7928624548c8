/*
 * Holds one flat settings record derived from Serializable<AbonmanSettings>, and adds no methods
 * of its own. Every member is a value that callers set and read directly. Most entries come in
 * pairs: a name, and the same name with an Lk prefix. Many Guid members sit beside a decimal
 * member that forms a group with them. Nothing here checks values, so an unset Guid stays
 * Guid.Empty and an unset decimal stays 0.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Settings
{
    public class AbonmanSettings : Serializable<AbonmanSettings>
    {
        /// <summary>
        /// Code that identifies this record by key must use this exact text, including the leading
        /// underscore and the "_New_" part.
        /// </summary>
        public const string KeyName = "_New_AbonmanSettings";

        /// <summary>
        /// Each plain member and its Lk counterpart are separate auto-properties, so setting one
        /// never changes the other.
        /// </summary>
        public Guid Acc_BarcodeGuid { get; set; }
        public Guid LkAcc_BarcodeGuid { get; set; }

        public Guid Acc_MotavasetGuid { get; set; }
        public Guid LkAcc_MotavasetGuid { get; set; }

        public Guid Acc_PishraftehGuid { get; set; }
        public Guid LkAcc_PishraftehGuid { get; set; }

        public Guid Acc_SadeGuid { get; set; }
        public Guid LkAcc_SadeGuid { get; set; }

        public Guid Acc_TolidGuid { get; set; }
        public Guid LkAcc_TolidGuid { get; set; }

        public Guid AndroidGuid { get; set; }
        public Guid LkAndroidGuid { get; set; }

        public Guid AndroidGPSGuid { get; set; }
        public Guid LkAndroidGPSGuid { get; set; }

        public Guid AndroidPrintGuid { get; set; }
        public Guid LkAndroidPrintGuid { get; set; }

        public Guid BajehGuid { get; set; }
        public Guid LkBajehGuid { get; set; }

        public Guid Hozor1Guid { get; set; }
        public Guid LkHozor1Guid { get; set; }

        public Guid Hozor2Guid { get; set; }
        public Guid LkHozor2Guid { get; set; }

        public Guid Hozor3Guid { get; set; }
        public Guid LkHozor3Guid { get; set; }

        public Guid Hozor4Guid { get; set; }
        public Guid LkHozor4Guid { get; set; }

        public Guid Hozor5Guid { get; set; }
        public Guid LkHozor5Guid { get; set; }

        /// <summary>
        /// Unlike the members around them, these two are public fields rather than properties, so
        /// code that reflects over properties alone will not see them.
        /// </summary>
        public Guid Percent_Abonma_ClientAttendance;
        public Guid LkPercent_Abonma_ClientAttendance;

        /// <summary>
        /// From here on, a Guid member is often followed by a decimal member. The decimal is a
        /// separate stored value, not derived from the Guid.
        /// </summary>
        public Guid Percent_Abonman_Bala10NetGuid { get; set; }
        public decimal Percent_Abonman_Bala10Net { get; set; }

        public Guid LkPercent_Abonman_Bala10NetGuid { get; set; }
        public decimal LkPercent_Abonman_Bala10Net { get; set; }

        public Guid Percent_Abonman_NetHozorGuid { get; set; }
        public decimal Percent_Abonman_Ta10Net { get; set; }

        /// <summary>
        /// The grouping follows declaration order, not the names. This Guid sits beside
        /// LkPercent_Abonman_Ta10Net, and the pairs further down work the same way.
        /// </summary>
        public Guid LkPercent_NetScaleGuid { get; set; }
        public decimal LkPercent_Abonman_Ta10Net { get; set; }

        public Guid Percent_Abonman_ClientAccounting { get; set; }
        public Guid LkPercent_Abonman_ClientAccounting { get; set; }

        public Guid Percent_Abonman_NetAccountingGuid { get; set; }
        public decimal Percent_Abonman_Ta2Net { get; set; }

        public Guid LkPercent_NetAccountingGuid { get; set; }
        public decimal LkPercent_Abonman_Ta2Net { get; set; }

        public Guid LkPercent_NetHozorGuid { get; set; }
        public decimal LkPercent_Abonman_Ta5Net { get; set; }

        public Guid Percent_Abonman_NetTarazoGuid { get; set; }
        public decimal Percent_Abonman_Ta5Net { get; set; }

        public Guid Percent_Abonman_ClientScale { get; set; }
        public Guid LkPercent_Abonman_ClientScale { get; set; }

        /// <summary>
        /// The discount values have no Guid beside them, and nothing limits their range, so a
        /// negative value is stored as given.
        /// </summary>
        public decimal Percent_Discount_10Year { get; set; }
        public decimal LkPercent_Discount_10Year { get; set; }

        public decimal Percent_Discount_5Year { get; set; }
        public decimal LkPercent_Discount_5Year { get; set; }

        public decimal Percent_Discount_Before { get; set; }
        public decimal LkPercent_Discount_Before { get; set; }

        /// <summary>
        /// Percent_Discount_Online and the Jarime value below it have no Lk counterpart, unlike the
        /// groups above.
        /// </summary>
        public decimal Percent_Discount_Online { get; set; }

        public decimal Percent_Jarime_notTamdi1yearsOrMore { get; set; }

        /// <summary>
        /// These two Guid members have no Lk counterpart.
        /// </summary>
        public Guid Site_ForoshgahGuid { get; set; }
        public Guid Site_NamayeshgahGuid { get; set; }

        public Guid TarazoAbonmanGuid { get; set; }
        public Guid LkTarazoAbonmanGuid { get; set; }

        /// <summary>
        /// Here the Lk members again come as a Guid followed by a decimal with a matching stem.
        /// Spellings such as LkHozo3b5 and LkHozo4b5 are the member names as they stand.
        /// </summary>
        public Guid Lkacc1b2Guid { get; set; }
        public decimal Lkacc1b2 { get; set; }

        public Guid Lkacc1b3Guid { get; set; }
        public decimal Lkacc1b3 { get; set; }

        public Guid Lkacc2b3Guid { get; set; }
        public decimal Lkacc2b3 { get; set; }

        public Guid LkHozor2b3Guid { get; set; }
        public decimal LkHozor2b3 { get; set; }

        public Guid LkHozor2b4Guid { get; set; }
        public decimal LkHozor2b4 { get; set; }

        public Guid LkHozor2b5Guid { get; set; }
        public decimal LkHozor2b5 { get; set; }

        public Guid LkHozor3b4Guid { get; set; }
        public decimal LkHozor3b4 { get; set; }

        public Guid LkHozor3b5Guid { get; set; }
        public decimal LkHozo3b5 { get; set; }

        public Guid LkHozor4b5Guid { get; set; }
        public decimal LkHozo4b5 { get; set; }
        public Guid TarazoEzafeGuid { get; set; }
        public Guid LkTarazoEzafeGuid { get; set; }

        /// <summary>
        /// These two have no Lk partners. The members after them return to the plain/Lk pairing,
        /// with lkCallerIdGuid starting in lower case.
        /// </summary>
        public Guid WebserviceGuid { get; set; }
        public Guid WebservicePriceGuid { get; set; }

        public Guid CallerIdGuid { get; set; }
        public Guid lkCallerIdGuid { get; set; }
        public Guid Android_Sefareshgir5Guid { get; set; }
        public Guid LkAndroid_Sefareshgir5Guid { get; set; }
        public Guid Android_Sefareshgir4Guid { get; set; }
        public Guid LkAndroid_Sefareshgir4Guid { get; set; }
        public Guid Android_Sefareshgir3Guid { get; set; }
        public Guid LkAndroid_Sefareshgir3Guid { get; set; }
        public Guid Android_Sefareshgir2Guid { get; set; }
        public Guid LkAndroid_Sefareshgir2Guid { get; set; }
        public Guid Android_Sefareshgir1Guid { get; set; }
        public Guid LkAndroid_Sefareshgir1Guid { get; set; }
        public Guid BkWebServiceGuid { get; set; }
        public Guid LkBkWebServiceGuid { get; set; }

        public Guid RestApiGuid { get; set; }
        public Guid LkRestApiGuid { get; set; }

        public Guid WordPressGuid { get; set; }
        public Guid LkWordPressGuid { get; set; }

        public Guid CloudAttendanceGuid { get; set; }
        public Guid LkCloudAttendanceGuid { get; set; }
    }
}
