/*
 * Compression methods start at 1, so the zero default names no method.
 */
namespace PacketParser.Entities
{
    public enum BackUpMethod
    {
        SevenZip = 1,
        GZip = 2
    }
}
