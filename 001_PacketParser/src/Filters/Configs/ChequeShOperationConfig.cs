/*
 * Options passed with a ChequeSh operation. System starts as EnSystem.UserInterface, and DateM
 * takes local DateTime.Now when the instance is built.
 */
namespace PacketParser.Filters.Configs
{
    using Entities;
    using System;

    public class ChequeShOperationConfig
    {
        public Guid ChequeGuid { get; set; }
        public Guid? Guid { get; set; }
        public EnSystem System { get; set; } = EnSystem.UserInterface;
        public int SanadNo { get; set; }
        public Guid? CashierGuid { get; set; }
        public short SanadStatusId { get; set; }
        public string SanadDesc { get; set; } = "";
        public DateTime DateM { get; set; } = DateTime.Now;
    }
}
