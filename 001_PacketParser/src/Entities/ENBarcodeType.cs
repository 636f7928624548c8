/*
 * Short-backed codes where each value is 900 plus the number in its name, e.g. MPL24 = 924; no
 * member is 0.
 */
namespace PacketParser.Entities
{
    //#enBarcodeType
    public enum ENBarcodeType : short
    {
        MPL8 = 908,
        MPL12 = 912,
        MPL16 = 916,
        MPL21 = 921,
        MPL24 = 924,
        MPL30 = 930,
        MPL40 = 940,
        MPL65 = 965,
        MPL84 = 984
    }
}
