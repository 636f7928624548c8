/*
 * Operation codes for depot messages, using the shared 0, 1, 2, 5, 6, 7 numbering, each with a
 * Persian name.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

     public enum DepotActions
        {
            [PersianName("نامشخص")]
            Unknown = 0,
            [PersianName("درخواست ذخیره")]
            SaveRequest = 1,
            [PersianName("پاسخ به درخواست ذخیره")]
            SaveResponse=2,
            [PersianName("درخواست خواندن")]
            ReadRequest=5,
            [PersianName("پاسخ به خواندن یا سینک")]
            ReadResponse = 6,
            [PersianName("ریست")]
            Reset = 7,
            /// <summary>
            /// ResetHistory, at 8, carries no PersianName attribute.
            /// </summary>
            ResetHistory = 8
        }
