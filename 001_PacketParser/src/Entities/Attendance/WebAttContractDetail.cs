/*
 * Data holder implementing IContractDet with no logic: decimal Account and nValue, a text Formula,
 * the flags Insurance, IsDecrease and Taxable, and short Order and TypeAccount, all set freely
 * without checks.
 */
using PacketParser.Attendance.InterFaces;

namespace PacketParser.Entities.Attendance {
    public class WebAttContractDetail : IContractDet
    {
        public decimal Account { get; set; }
        public string Desc { get; set; }
        public string Formula { get; set; }
        public int HesabId { get; set; }
        public bool Insurance { get; set; }
        public bool IsDecrease { get; set; }
        public string Name { get; set; }
        public short Order { get; set; }
        public int Privilege { get; set; }
        public bool Taxable { get; set; }
        public short TypeAccount { get; set; }
        public decimal nValue { get; set; }
    }
}
