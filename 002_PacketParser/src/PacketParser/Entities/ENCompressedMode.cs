/*
 * Selects between none, which is 0 and the default, and GZip, which is 1.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENCompressedMode
    {
         none = 0,
        GZip = 1,
    }
}
