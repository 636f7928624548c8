/*
 * Holds six settable decimal totals: SumSell, SumNaghdi, SumBank, SumDiscount, CheckCount and
 * CheckSum.
 */
namespace PacketParser
{
    public class PayamakManage
    {
        public decimal SumSell { get; set; }
        public decimal SumNaghdi { get; set; }
        public decimal SumBank { get; set; }
        public decimal SumDiscount { get; set; }
        public decimal CheckCount { get; set; }
        public decimal CheckSum { get; set; }
    }
}
