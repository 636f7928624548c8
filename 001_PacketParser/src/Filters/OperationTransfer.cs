/*
 * Identifies one object by Guid and document type, with an optional transfer date.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.Filters
{
    public class OperationTransfer
    {
        public Guid ObjectGuid { get; set; }
        public Document ObjectType { get; set; }
        public DateTime? TransferDate { get; set; }
    }
}
