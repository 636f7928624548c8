/*
 * Person roles backed by int: person 0 (named Customer), marketer 1 and supervisor 2, each with a
 * Persian label.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnPersonType
    {
        [PersianName("شخص")]
        Customer = 0,

        [PersianName("بازاریاب")]
        Visitor = 1,

        [PersianName("سوپروایزر")]
        Supervisor = 2,
    }
}
