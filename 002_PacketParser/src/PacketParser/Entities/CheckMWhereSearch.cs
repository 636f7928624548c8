/*
 * Search fields numbered 1 to 6, with All set apart at 10.
 */
namespace PacketParser.Entities
{
    public enum CheckMWhereSearch
    {
        DateSarresdi = 1,
        DateDaryaft = 2,
        CustomerPardazande = 3,
        Price = 4,
        Bank = 5,
        HesabNumber = 6,
        All = 10,
    }
}
