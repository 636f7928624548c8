/*
 * Operation codes for customer messages. They start from the shared 0, 1, 2, 5, 6, 7 base, then
 * add commit, temporary save, password recovery and delete codes at 8 to 14.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

  public enum CustomerActions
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
      [PersianName("کامیت درخواست ")]
      CommitRequest = 8,
      [PersianName("پاسخ درخواست کامیت  ")]
      CommitResponse = 9,
      /// <summary>
      /// A response code does not always follow its request: TempSaveRequest is 10 but
      /// TempSaveResponse is 13.
      /// </summary>
      [PersianName("درخواست ذخیره موقت")]
      TempSaveRequest = 10,
      [PersianName("درخواست بازیابی پسورد")]
      PasswordRecoveryRequest = 11,
      [PersianName(" پاسخ درخواست بازیابی پسورد")]
      PasswordRecoveryResponse = 12,
      [PersianName(" پاسخ ذخیره موقت")]
      TempSaveResponse = 13,
      [PersianName("درخواست حذف")]
      DeleteRequest = 14


    }
