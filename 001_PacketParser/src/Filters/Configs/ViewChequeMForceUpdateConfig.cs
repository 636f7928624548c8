/*
 * Values for a forced ChequeM view update. ChequeGuid and Status always hold a value, Place starts
 * empty, and the date and debit party are optional.
 */
namespace PacketParser.Filters.Configs
{
    using Entities;
    using System;

    public class ViewChequeMForceUpdateConfig
    {
        public Guid ChequeGuid { get; set; }
        public ENUMCheck Status { get; set; }
        public string Place { get; set; } = "";
        public DateTime? DateToPlace { get; set; }
        public Guid? DebitTafsilGuid { get; set; }
    }
}
