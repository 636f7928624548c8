/*
 * Type codes run 1 to 17 as short. Zero is unnamed, so default(EnDataType) matches no member.
 */
namespace PacketParser.Entities
{
    public enum EnDataType : short
    {
        Byte = 1,

        sByte = 2,

        Short = 3,

        uShort = 4,

        Int = 5,

        uInt = 6,

        Long = 7,

        uLong = 8,

        Float = 9,

        Double = 10,

        Decimal = 11,

        Char = 12,

        Bool = 13,

        Object = 14,

        String = 15,

        DateTime = 16,
        UniqueIdentifier = 17,
       
    }
}
