/*
 * Flags an order line as None, under the order point (1) or negative stock (2). The labels use the
 * fully qualified attribute name because this file has no using directive.
 */
namespace PacketParser.Entities
{
    public enum EnOrderDetailType:short 
    {
        [PersianNameAttribute.PersianName("None")]
        None = 0,
        [PersianNameAttribute.PersianName("زیر نقطه سفارش")]
        UnderOrderPoint = 1,
        [PersianNameAttribute.PersianName("موجودی منفی")]
        NegativeAmount = 2
    }
}
