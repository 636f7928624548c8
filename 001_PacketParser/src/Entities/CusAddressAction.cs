/*
 * Save request and response codes numbered 0 and 1, whereas SaveRequest is 1 in the other action
 * enums.
 */
namespace PacketParser.Entities
{
    public enum CusAddressAction
    {
        SaveRequest = 0,
        SaveResponse = 1
    }
}
