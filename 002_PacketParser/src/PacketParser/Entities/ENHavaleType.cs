/*
 * Havale holds 0 and is therefore the default, although POS is declared first.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENHavaleType
    {
        POS=1,
        Havale=0,
        Online=2
    }
}
