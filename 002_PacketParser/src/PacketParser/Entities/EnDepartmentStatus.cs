/*
 * Verified is 0 by position, so default(EnDepartmentStatus) reads as Verified.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnDepartmentStatus:short
    {
        Verified,
        NotVerified
    }
}
