/*
 * Int-backed choice of Minimum, Maximum or Average, with Minimum as the default 0.
 */
namespace PacketParser.Entities
{
    //#EnMoadel
    public enum ENMoadel
    {
        Minimum = 0,
        Maximum = 1,
        Average = 2,
    }
}
