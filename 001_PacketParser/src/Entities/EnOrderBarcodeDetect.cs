/*
 * Per their labels: do nothing (0), show the invoice (1), move the invoice to its next status (2),
 * or ask the user each time (3).
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum EnOrderBarcodeDetect : short
    {
        [PersianName("بی اثر")]
        None = 0,

        [PersianName("نمایش اطلاعات فاکتور")]
        LoadOrder = 1,

        [PersianName("تغییر وضعیت فاکتور به وضعیت بعد")]
        ChangeStatus = 2,

        [PersianName("نمایش سوال به صورت موردی")]
        AskQuestion = 3
    }
}
