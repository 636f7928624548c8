/*
 * Keeps permission flags for the text-message features named in the Persian labels. These are the
 * feature itself, the phone book, adding contacts, sending, and reports on sent, pending and
 * received messages. Every flag defaults to true.
 */
using PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access;


public class PayamakAccess
{
    /// <summary>
    /// This flag carries the general label for the feature as a whole.
    /// </summary>
    [DefaultValue(true)]
    [PersianName("پیامک")]
    public bool Payamak_Payamak { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("افزودن مخاطب به دفترچه تلفن")]
    public bool Payamak_Mokhatab { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("دفترچه تلفن")]
    public bool Payamak_Daftarche { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("ارسال پیامک")]
    public bool Payamak_Send { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("گزارش پیامک های ارسال")]
    public bool Payamak_Ersali { get; set; } = true;

    [DefaultValue(true)]
    [PersianName("گزارش پیامک های در حال ارسال")]
    public bool Payamak_DarErsal { get; set; } = true;
    [DefaultValue(true)]
    [PersianName("لیست پیامک های دریافتی")]
    public bool Payamak_Daryafti { get; set; } = true;

}
