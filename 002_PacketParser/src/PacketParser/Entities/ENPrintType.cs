/*
 * None is -1 and AllA4Printers is 0, the default; values 2–7 have no member.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENPrintType : short
    {
        None = -1,
        AllA4Printers = 0,
        AllA5Printers = 1,
        RecieptPrinter8cm = 8,
    }
}
