/*
 * Two token kinds, HardwareToken = 0 and SoftwareToken = 1, each tagged with a Persian display
 * name.
 */
namespace PacketParser.Entities
{
    public enum EnTaxTokenType
    {
        [PersianNameAttribute.PersianName("توکن سخت افزاری")]
        HardwareToken,
        [PersianNameAttribute.PersianName("توکن نرم افزاری تایید شده")]
        SoftwareToken
    }
}
