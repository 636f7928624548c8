/*
 * Declares a transfer-type reception row on top of IParDarDet and IHasWage, with account links, a
 * number, terminal and transaction identifiers, a settlement date, a quantity with optional
 * DecimalGuid, and a get-only FullDescription.
 */
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting.Khazane;
using System;

namespace PacketParser.Entities
{
    public interface IReceptionHavale : IParDarDet, IHasWage
    {
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        string Number { get; set; }
        /// <summary>
        /// These identifiers are strings, so leading zeros and non-digit characters stay as given.
        /// </summary>
        string TerminalId { get; set; }
        string PAN { get; set; }
        string STAN { get; set; }
        string RRN { get; set; }
        string MerchantId { get; set; }
        string MessageId { get; set; }
        DateTime DateTasviye { get; set; }
        string FullDescription { get; }
        decimal Qt { get; set; }
        Guid? DecimalGuid { get; set; }
        DateTime Date { get; set; }
    }
}
