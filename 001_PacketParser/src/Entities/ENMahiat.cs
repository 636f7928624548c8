/*
 * Short-backed codes 0 to 5 with PersianName labels on all but None, which is 0 and therefore the
 * default value.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnMahiat
    public enum ENMahiat : short
    {
        None = 0,
        [PersianName("بدهکار و بستانکار")] Debit_Credit = 1,
        [PersianName("فقط بدهکار")] JustDebit = 2,
        [PersianName("فقط بستانکار")] JustCredit = 3,
        [PersianName("بدون مانده بدهکار")] DebitRem = 4,
        [PersianName("بدون مانده بستانکار")] CreditRem = 5
    }
}
