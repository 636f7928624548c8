/*
 * None is 0 and the default; Custom is 1.
 */
namespace PacketParser.Entities
{
    public enum EncryptionType
    {
        None,
        Custom,
    }
}
