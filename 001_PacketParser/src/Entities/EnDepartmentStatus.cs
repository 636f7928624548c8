/*
 * Verified is 0, so a zero-initialized department status reads as verified.
 */
namespace PacketParser.Entities
{
    public enum EnDepartmentStatus : short
    {
        //دپارتمان
        Verified = 0, NotVerified = 1,
    }
}
