/*
 * Short-backed call and modem event codes with Persian display names; None is 0 and the default.
 */
namespace PacketParser.Entities
{
    public enum EnumNotification : short
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        None,
        /// <summary>
        /// MissedCall 1, res2 2, IncommingCall 3, ConversationStarted 4, ConversationFinished 5 and
        /// res1 6 follow implicitly; res2 and res1 hold their slots in the numbering.
        /// </summary>
        [PersianNameAttribute.PersianName("از دست رفته")]
        MissedCall,
        [PersianNameAttribute.PersianName("res2")]
        res2,
        [PersianNameAttribute.PersianName("زنگ خوردن")]
        IncommingCall,
        [PersianNameAttribute.PersianName("در جریان")]
        ConversationStarted,
        [PersianNameAttribute.PersianName("پایان یافته")]
        ConversationFinished,
        [PersianNameAttribute.PersianName("res1")]
        res1,

        /// <summary>
        /// Connected is pinned to 8, so 7 has no member and Disconnected, LineDisconnect and
        /// Deleted take 9, 10 and 11.
        /// </summary>
        [PersianNameAttribute.PersianName("برقراری ارتباط با مودم")]
        Connected = 8,
        [PersianNameAttribute.PersianName("قطع ارتباط از با مودم")]
        Disconnected,
        [PersianNameAttribute.PersianName("قطع ارتباط خط متصل")]
        LineDisconnect,
        [PersianNameAttribute.PersianName("حذف شده")]
        Deleted,
    }
}
