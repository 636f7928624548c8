/*
 * Plain property bag with no logic, holding text fields and flags, a parent full code, a
 * connection type with port name and speed, a POS multiplier and a list of barcode formats.
 */
using System.Collections.Generic;

namespace PacketParser.Entities.SerializeData
{
    public class BankData
    {
        public string HesabType { get; set; }
        public bool IsPos { get; set; }
        public string Shobe { get; set; }
        public string ShobeCode { get; set; }
        public string HesabNo { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Fax { get; set; }
        public bool BankManfi { get; set; }
        public string DarandeName { get; set; }
        public string DarandeTel { get; set; }
        public string DarandeADD { get; set; }
        public string VName { get; set; }
        public string VFName { get; set; }
        public string VShenas { get; set; }
        public string VMeli { get; set; }
        public string VPosti { get; set; }
        public string VTel { get; set; }
        public string VAdd { get; set; }
        public string ParentFullCode { get; set; }
        public EnumConnectionType ConnectionType { get; set; }
        /// <summary>
        /// The only initialized property: a fresh instance reads as an empty string here, whereas
        /// the other strings and BarcodeFormatList start null.
        /// </summary>
        public string PortName { get; set; } = "";
        public long PortSpeed { get; set; }
        public double PosMultiplier { get; set; }
        public List<string> BarcodeFormatList { get; set; }
    }
}
