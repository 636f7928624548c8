/*
 * Ways a user can be authenticated. The values are stored as a short and run from 0 to 3 without
 * gaps.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

public enum AuthenticationType : short
{
    [PersianName("نام کاربری")]
    UserName =0,
    [PersianName("شماره موبایل")]
    Mobile=1,
    [PersianName("کد اشتراک")]
    Code=2,
    [PersianName("کارت")]
    Card=3
}
