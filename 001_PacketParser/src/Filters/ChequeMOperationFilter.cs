using System;
using PacketParser.Entities;

namespace PacketParser.Filters
{
    public class ChequeMOperationFilter
    {
        public Guid? ChequeGuid { get; set; }

        public ENUMCheck? LastStatus { get; set; }
        /// <summary>
        /// شماره سند
        /// </summary>
        public int SanadNO { get; set; }
        /// <summary>
        /// آدرس سند در رسید فاکتورها
        /// </summary>
        public Guid? AsGuid { get; set; }
        /// <summary>
        /// یکی از رسید فاکتورها
        /// </summary>
        public Document? AsType { get; set; } 
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
    }
}
