/*
 * Report kinds 1 to 5 with explicit values, with None = 0 as the value an unset field holds.
 */
namespace PacketParser.Entities
{
    public enum checkedTablReportType : short
    {
        None = 0,
        BankGardesh = 1,
        GardeshSandogh = 2,
        GardeshTajmiee = 3,
        GardeshTafsil = 4,
        KalaTarafHesab = 5
    }
}
