/*
 * Kol, Moein and Tafsil are 0–2 here but 2–4 in ENHesabLevel, so a numeric cast between them
 * shifts the names.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENHesabTypeLevel
    {
        Kol=0,
        Moein=1,
        Tafsil=2
    }
}
