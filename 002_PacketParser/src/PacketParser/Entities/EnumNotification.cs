/*
 * Values after None count up by position, so MissedCall is 1 and res1 is 6. Connected is pinned to
 * 8, leaving 7 unnamed, and Disconnected and LineDisconnect follow as 9 and 10.
 */
using PersianNameAttribute;
using System;

namespace PacketParser.Entities
{
    // Type of events which can be triggered
    public enum EnumNotification : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("تماس از دست رفته")]
        MissedCall,
        [PersianName("res2")]
        res2,
        [PersianName("در حال زنگ خوردن")]
        IncommingCall,
        [PersianName("در حین مکالمه")]
        ConversationStarted,
        [PersianName("پایان مکالمه")]
        ConversationFinished,
        [PersianName("res1")]
        res1,
        [PersianName("برقراری ارتباط با مودم")]
        Connected = 8,
        [PersianName("قطع ارتباط از با مودم")]
        Disconnected,
        [PersianName("قطع ارتباط خط متصل")]
        LineDisconnect
    }
}
