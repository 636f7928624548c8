/*
 * The order differs from EnPosition: EndOfString is 2 here, while EndWith is 1 there.
 */
namespace PacketParser.Entities
{
   public enum ENUMCustomerPosition
    {
        StartOfString = 0,
        MidleOfString = 1,
        EndOfString = 2,
        Equel = 3,
    }
}
