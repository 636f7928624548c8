using PacketParser.Entities;
using System;

namespace PacketParser.Filters
{
    public class AghsatMFilter
    {
        /// <summary>
        /// el{جز نوع خاصی مدنظر باشد یکی از دو} -1
        /// tr{گیرنده}0
        /// pr{پرداخت کننده}1
        /// </summary>
        public short PardakhtType { get; set; }
        public Guid? TafsilGuid { get; set; }
        public Guid? GroupGuid { get; set; }
        public EnAghsatMStatus? Status { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public Guid? CusGroupGuid { get; set; }
        public Guid? ReceptionGuid { get; set; }
    }
}
