/*
 * Bundles the coding settings for each document kind into one object. The kinds are sales,
 * purchases, both return types, Zayeat, Amani in and out, the two cheque kinds, bank activity and
 * Tolid, and each has its own settings type from AccCoding.
 */
using PacketParser.Entities;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PacketParser.Settings.Accounting
{
    public class AccCodeSetting
    {
        /// <summary>
        /// The body is empty; the property initializers run before it and give every group its own
        /// fresh instance.
        /// </summary>
        public AccCodeSetting()
        {
        }

        /// <summary>
        /// Each group starts non-null, but the public setters accept null, so a reader cannot
        /// assume a value after outside assignment.
        /// </summary>
        public AccCoding.SellCodingSettings SellCoding { get; set; } = new AccCoding.SellCodingSettings();
        public AccCoding.BuyCodingSettings BuyCoding { get; set; } = new AccCoding.BuyCodingSettings();
        public AccCoding.BackSellCodingSettings BackSellCoding { get; set; } = new AccCoding.BackSellCodingSettings();
        public AccCoding.ZayeatCodingSettings ZayeatCoding { get; set; } = new AccCoding.ZayeatCodingSettings();
        public AccCoding.AmaniVorodCodingSettings AmaniVorodCoding { get; set; } = new AccCoding.AmaniVorodCodingSettings();
        public AccCoding.AmaniKhorojCodingSettings AmaniKhorojCoding { get; set; } = new AccCoding.AmaniKhorojCodingSettings();
        public AccCoding.BackBuyCodingSettings BackBuyCoding { get; set; } = new AccCoding.BackBuyCodingSettings();
        public AccCoding.CheckMCodingSettings CheckMCoding { get; set; } = new AccCoding.CheckMCodingSettings();
        public AccCoding.CheckSHCodingSettings CheckSHCoding { get; set; } = new AccCoding.CheckSHCodingSettings();
        public AccCoding.BankActivityCodingSetting BankActivityCoding { get; set; } = new AccCoding.BankActivityCodingSetting();
        public AccCoding.TolidCodingSetting TolidCoding { get; set; } = new AccCoding.TolidCodingSetting();
    }

}
