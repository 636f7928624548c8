namespace PacketParser.Entities
{
    public enum VerificationMethod : short
    {
        /// <summary> احراز هویت موبایل </summary>
        Sms = 0,

        /// <summary> احراز هویت ایمیل </summary>
        Email,

        /// <summary> احراز هویت تلگرام </summary> 
        Telegram
    }
}
