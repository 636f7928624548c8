namespace PacketParser.Entities.MetaData.Hotel
{
    public class ReceiptDetailMetaData
    {
        public EnDeviceTravel DeviceTeravel { get; set; }
        public EnReasonTravel ReasonTeravel { get; set; }
        /// <summary>
        /// محل مبدا
        /// </summary>
        public string BiginingCity { get; set; }
        /// <summary>
        /// شماره پرواز
        /// </summary>
        public decimal FlighNumber { get; set; }
        /// <summary>
        /// تعدادبزگسال
        /// </summary>
        public int AdultCount { get; set; }
        /// <summary>
        /// تعداد کودک
        /// </summary>
        public int ChildCount { get; set; }

        /// <summary>
        /// تعداد نوزاد
        /// </summary>
        public int BabyCount { get; set; }
    }
}
