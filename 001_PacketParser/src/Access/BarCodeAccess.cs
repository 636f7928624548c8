/*
 * A single flag, starting true, that controls access to the Barcode section.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class BarCodeAccess
    {
        [DefaultValue(true)]
        [PersianName("دیدن قسمت بارکد")]
        public bool Barcode_See { get; set; } = true;
    }
}
