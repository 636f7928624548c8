/*
 * Operation codes for ContactUs messages, using the shared numbering 0, 1, 2, 5, 6, 7.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

public enum ContactUsActions
{
            [PersianName("نامشخص")]
            Unknown = 0,
            [PersianName("درخواست ذخیره")]
            SaveRequest = 1,
            [PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse=2,
            [PersianName("درخواست خواندن")]
            ReadRequest=5,
            [PersianName("سینک")]
            ReadResponse = 6,
            [PersianName("ریست")]
            Reset = 7,
            /// <summary>
            /// Sign4Sync at 8 and InSync at 9 carry no PersianName attribute, so neither has a
            /// display name attached.
            /// </summary>
            Sign4Sync = 8,
            InSync = 9
}
