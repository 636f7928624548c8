using PacketParser.Entities;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserBarcodeSettings
    {
        /// <summary>
        /// نوع بارکد ۱
        /// </summary>
        public bool Barcode1 { get; set; }
        /// <summary>
        /// نوع بارکد ۲
        /// </summary>
        public bool Barcode2 { get; set; }
        /// <summary>
        /// نوع بارکد ۳
        /// </summary>
        public bool Barcode3 { get; set; }
        /// <summary>
        /// واحد بارکد ۱
        /// </summary>
        public int Vahed1 { get; set; }
        /// <summary>
        /// واحد بارکد ۲
        /// </summary>
        public int Vahed2 { get; set; }
        /// <summary>
        /// واحد بارکد ۳
        /// </summary>
        public int Vahed3 { get; set; }
        /// <summary>
        /// فرمت بارکد ۱
        /// </summary>
        public string Format1 { get; set; } = "HHFFFFFDDDDDI";
        /// <summary>
        /// فرمت بارکد ۲
        /// </summary>
        public string Format2 { get; set; } = "";
        /// <summary>
        /// فرمت بارکد ۳
        /// </summary>
        public string Format3 { get; set; } = "";
        /// <summary>
        /// واحد بارکد وزنی ۱
        /// </summary>
        public string Vazn1 { get; set; }  =  "";
        /// <summary>
        /// واحد بارکد وزنی ۲
        /// </summary>
        public string Vazn2 { get; set; } =  "";
        /// <summary>
        /// واحد بارکد وزنی ۳
        /// </summary>
        public string Vazn3 { get; set; } =  "";
        /// <summary>
        /// واحد بارکد کنترلی ۱
        /// </summary>
        public string Ctrl1 { get; set; }  =  "";
        /// <summary>
        /// واحد بارکد کنترلی ۲
        /// </summary>
        public string Ctrl2 { get; set; } =  "";
        /// <summary>
        /// واحد بارکد کنترلی ۳
        /// </summary>
        public string Ctrl3 { get; set; } =  "";
        /// <summary>
        ///  بارکد حسابداری نوع ۱
        /// </summary>
        public string FormatT1 { get; set; }  =  "AAJJJJBBBBTTTTTTCCGGGGGGGG";
        public string ContorolT1 { get; set; } = "";
        [DefaultValue(1)]
        public int MablaghT1 { get; set; } = 1;
        /// <summary>
        ///  بارکد حسابداری نوع ۲
        /// </summary>
        public string FormatT2 { get; set; } = "";
        public string ContorolT2 { get; set; } = "";
        [DefaultValue(1)]
        public int MablaghT2 { get; set; } = 1;
        /// <summary>
        ///  بارکد حسابداری نوع ۳
        /// </summary>
        public string FormatT3 { get; set; } = "";
        public string ContorolT3 { get; set; } = "";
        [DefaultValue(1)]
        public int MablaghT3 { get; set; } = 1;
        public bool BarcodeT1 { get; set; }
        public bool BarcodeT2 { get; set; }
        public bool BarcodeT3 { get; set; }
        /// <summary>
        ///  بارکد حسابداری نوع فروش بصورت مستقل
        /// </summary>
        public bool BarcodeT_Sell { get; set; }
        public string FormatT_Sell { get; set; } = "KKBBBBBBGGGGGGGGGGGG";
        public string ContorolT_Sell { get; set; } = "";
        [DefaultValue(1)]
        public int MablaghT_Sell { get; set; } = 1;
        public EnOrderBarcodeDetect OrderBarcodeDetect { get; set; }
        public string BarcodeVoiceSTR { get; set; } = "";
    }
}
