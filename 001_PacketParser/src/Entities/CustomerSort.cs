/*
 * Sort orders in which each Asc member is even and its Desc partner is one higher, for example
 * CodeAsc 2 and CodeDesc 3.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

public enum CustomerSort
{
    [PersianName("نام سعودی")]
    NameAsc=0,
    [PersianName("نام نزولی")]
    NameDesc=1,
    [PersianName("کد سعودی")]
    CodeAsc=2,
    [PersianName("کد نزولی")]
    CodeDesc=3,
    [PersianName("مانده سعودی")]
    BalanceAsc=4,
    [PersianName("مانده نزولی")]
    BalanceDesc =5
}
