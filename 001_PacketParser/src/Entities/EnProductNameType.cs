/*
 * Holds a single member, Tax = 1, labelled as the product's tax title; zero is unnamed.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnProductNameType
    {
        [PersianName("عنوان مالیاتی کالا")]
        Tax=1,
    }
}
