/*
 * Connection kinds are short values; None is 0, and the value 3 has no member.
 */
namespace PacketParser.Entities
{
    public enum EnumConnectionType : short
    {
        None=0,
        ParsianBitellSerial = 1,
        FanapTCP = 2,
        SamanKishTCP = 4,
        MabnaCart = 5, AsanPardakht = 6, BehPardakhtTCPV3 = 7,
        
        
    }
}
