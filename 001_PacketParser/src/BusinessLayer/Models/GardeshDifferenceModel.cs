/*
 * Holds one row with a Document type and its Guid, a description, and separate decimal Debit and
 * Credit amounts.
 */
using PacketParser.Entities;
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class GardeshDifferenceModel
    {
        public Guid AsGuid { get; set; }
        public Document AsType { get; set; }
        public string Description { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }
}
