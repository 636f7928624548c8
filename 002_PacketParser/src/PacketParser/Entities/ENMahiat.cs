/*
 * None = 0 has no PersianName; the other three members, 1–3, carry Persian labels for display.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum ENMahiat : short
    {
        None = 0,
        [PersianName("بدهكار و بستانكار")]
        Debit_Credit = 1,
        [PersianName("فقط بدهكار")]
        JustDebit = 2,
        [PersianName("فقط بستانكار")]
        JustCredit = 3,
    }
}
