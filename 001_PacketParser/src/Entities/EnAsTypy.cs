/*
 * Short-backed codes 0 to 2 with PersianName labels; Recipt at 0 is the default.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{

    public enum EnAsTypy : short
    {
        [PersianName("پذیرش")] Recipt = 0,
        [PersianName("برگه تعمیرات")] RepairSheet = 1,
        [PersianName("رسید")] PaperArrived = 2
    }

}
