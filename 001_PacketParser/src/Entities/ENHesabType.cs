/*
 * Account type codes 0 to 5 stored as short; None (written 00, equal to 0) is the default and the
 * only member without a PersianName label.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnHesabType
    public enum ENHesabType : short
    {
        None = 00, //خالی
        [PersianName("دارایی")] Darayi = 1,
        [PersianName("بدهی")] Bedehi = 2,
        [PersianName("سرمایه")] Sarmaye = 3,
        [PersianName("حسابهای سود و زیانی")] SodoZiani = 4,
        [PersianName("حسابهای انتظامی")] Entezami = 5
    }
}
