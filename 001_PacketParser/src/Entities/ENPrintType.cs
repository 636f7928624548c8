/*
 * Short-backed print targets; None is -1, so the default 0 is AllA4Printers, not None.
 */
namespace PacketParser.Entities
{
    //#EnPrintType
    public enum ENPrintType : short
    {
        None = -1,
        AllA4Printers = 0,
        AllA5Printers = 1,
        Rasmi = 2,
        RecieptPrinter8cm = 8
    }
}
