/*
 * SMS settings for status reports: a send flag, a send status, and a message pattern with a
 * built-in default.
 */
namespace PacketParser.Entities.MetaData
{
    public class SanadStatusReportSms
    {
        private string _pattern;
        public bool IsSendSms { get; set; }

        public string MessagePattern 
        {
            get
            {

                // The getter fills in the default multi-line template with bracketed placeholders
                // whenever the stored value is null or empty, so setting either one restores the
                // default on the next read.
                if (string.IsNullOrEmpty(_pattern))
                    _pattern = "[نام مشتری] عزیز ❤️" + "\r\n" +
                               "سفارش شما با شماره [شماره رسید] در مرحله [نام وضعیت] می باشد." + "\r\n" +
                               "تا آخرین مرحله کنار شما هستیم ! 🌺" + "\r\n" +
                               "🏢 [نام شرکت]" + "\r\n" +
                               "☎️ [تلفن]" + "\r\n" +
                               "📱 [همراه]";
                return _pattern;

            }
            set => _pattern = value;
        }

        public PayamakSendStatus SendStatus { get; set; }
    }
}
