/*
 * StartWith = 0 is the default, and Contains comes last at 3.
 */
namespace PacketParser.Entities
{
    public enum EnPosition : short
    {
        StartWith = 0,
        EndWith = 1,
        AsSame = 2,
        Contains = 3
    }
}
