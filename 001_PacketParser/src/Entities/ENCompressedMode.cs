/*
 * Compression choice stored as short: None is 0, followed by GZip and Brotli.
 */
namespace PacketParser.Entities
{
    public enum ENCompressedMode : short
    {
        None = 0,
        GZip = 1,
        Brotli = 2

    }
}
