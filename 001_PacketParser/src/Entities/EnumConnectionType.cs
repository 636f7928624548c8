/*
 * Short-backed connection kinds numbered 0 to 2, then 4 to 7; value 3 has no member.
 */
namespace PacketParser.Entities
{
    public enum EnumConnectionType : short
    {
        None,
        Parsian,
        FanapTCP,
        SamanKishTCP = 4,
        MabnaCart = 5,
        AsanPardakht = 6,
        BehPardakhtTCPV3 = 7
    }
}
