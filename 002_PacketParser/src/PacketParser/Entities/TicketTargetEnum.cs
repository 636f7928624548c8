/*
 * Lists the targets a ticket can be addressed to, stored in a short. Each member carries Persian
 * display text through PersianName, and None at 0 is the value of any unset field.
 */
using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum TicketTargetEnum : short
    {   
        /// <summary>نامشخص</summary>
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("آلفا سیستم")]
        DaldaRo = 1,
        [PersianName("محصولات آلفا سیستم")]
        NpClient = 2,
        /// <summary>کاربران دپارتمان</summary>
        [PersianName("کاربران دپارتمان")]
        User = 3,
        /// <summary>دپارتمان</summary>
        [PersianName("دپارتمان")]
        Departman = 4,
        /// <summary>مشتری</summary>
        [PersianName("مشتری")]
        Customer = 5,
        /// <summary>بخش</summary>
        [PersianName("بخش")]
        Part = 6
    }
}
