/*
 * Screens or sections identified by short codes counted from 0 in declaration order, so none is 0
 * and SMS is 11. Inserting a member renumbers every member after it.
 */
namespace PacketParser.Entities
{
    public enum TypePart : short
    {
        [PersianName("هیچکدام")]
        none,
        [PersianName("کدفعاسازی")]
        ActivationCode,
        [PersianName("ارسال مجدد اطلاعات به سرور")]
        ResendData2Server,
        [PersianName("اشخاص")]
        Customer,
        /// <summary>
        /// EnterActivationApp (4) carries the same display text as none (0), so that text does not
        /// identify it.
        /// </summary>
        [PersianName("هیچکدام")]
        EnterActivationApp,
        [PersianName("صفحه تعریف قفل")]
        LK,
        [PersianName("دپارتمان")]
        Department,
        [PersianName("لیست قفل های منقضی شده")]
        ExpireList,
        [PersianName("لاگ عملکرد کاربران")]
        Log_User_Activation,
        [PersianName("کاربران اکتیویشن")]
        User_Activaion,
        [PersianName("صفحه اصلی اکتیویشن")]
        ActivationMain,
        [PersianName("SMS")]
        SMS
    }
}
