/*
 * Serial detail record linking DetailGuid and MasterGuid with an ordinal, document type and
 * IsVorod flag.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{

    public class WebPrdSerialDetail : IPrdSerialDetail
    {
        public Guid DetailGuid { get; set; }
        public Document AsType { get; set; }
        public bool IsVorod { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// Always true and has no setter.
        /// </summary>
        public bool Status => true;
        //*************************************
        public Guid Guid { get; set; }
        public Guid MasterGuid { get; set; }
        public short Ordinal { get; set; }
    }
}
