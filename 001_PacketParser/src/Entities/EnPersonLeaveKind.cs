/*
 * Leave kinds as short values 1 to 5: sick, entitled, reward, unpaid and mission; zero is unnamed.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPersonLeaveKind : short
    {
        [PersianName("استعلاجی")]
        Estelaji = 1,

        [PersianName("استحقاقی")]
        Estehghaghi = 2,

        [PersianName("تشویقی")]
        Tashvighi = 3,

        [PersianName("بدون حقوق")]
        BiHoghogh = 4,

        [PersianName("ماموریت")]
        Mission = 5,
    }
}
