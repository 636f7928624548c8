namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserHesabyarSettings
    {
        /// <summary>
        /// اقلام فاکتورهای فروش و خرید در لیست انبارگردانی ثبت شود
        /// </summary>
        public bool AddToAnbarGardaniList { get; set; }
    }
}
