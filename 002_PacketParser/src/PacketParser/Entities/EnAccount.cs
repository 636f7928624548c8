/*
 * Values are positional short values: Bed 0, bes 1, bihesa 2, All 3.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnAccount:short
    {
        Bed,
        bes,
        bihesa,
        All
    }
}
