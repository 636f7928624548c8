/*
 * Describes a card linked to a customer through CustomerGuid, along with the customer's name and
 * code, the card name, number, Pass and description. Status starts as true.
 */
using System;

namespace PacketParser.BusinessLayer.Models
{
    public class CustomerCardModel
    {
        public Guid Guid { get; set; }
        public Guid CustomerGuid { get; set; }
        public string CustomerName { get; set; }
        public long CustomerCode { get; set; }
        public string CardName { get; set; }
        public string CardNo { get; set; }
        public string Pass { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; } = true;
    }
}
