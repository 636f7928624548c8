/*
 * Customer search scopes numbered 0 to 6: All is 0, the single-field searches are 1 to 5, and a
 * combined field search is 6.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

  public enum CustomerSearchOption
    {
        [PersianName("تمامی موارد")]
        All = 0,
        [PersianName("کد")]
        JustCode = 1,
        [PersianName("نام خانوادگی")]
        JustFamily = 2,
        [PersianName("تلفن")]
        JustTell =3,
        [PersianName("همراه")]
        JustMob =4,
        [PersianName("آدرس")]
        JustAddress=5,
        [PersianName("کد-نام-نام خانوادگی")]
        CodeNameFamily = 6
    }
