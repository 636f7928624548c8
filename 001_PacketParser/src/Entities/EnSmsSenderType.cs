using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnSmsSenderType:short
    {
        /// <summary>
        /// از طریق آدرس اینترنتی ای پی پنل
        /// </summary>
        [PersianName("سامانه اینترنتی")]
        Web = 0,
        /// <summary>
        /// از طریق سیم کارت موجود در کامپیوتر
        /// </summary>
        [PersianName("سیم کارت")]
        Gsm = 1
    }
}
