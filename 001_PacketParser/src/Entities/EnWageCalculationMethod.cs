/*
 * Short-backed wage calculation choice: Price is 0 and the default, Percent is 1.
 */
namespace PacketParser.Entities
{
    public enum EnWageCalculationMethod : short
    {
        [PersianNameAttribute.PersianName("مبلغ ثابت")]
        Price,
        [PersianNameAttribute.PersianName("درصد")]
        Percent
    }
}
