/*
 * Short-backed operation kind with labels; BackUp is 0, the default, and Restore 1.
 */
using PersianNameAttribute;

namespace PacketParser.Entities
{
    //#EnBackUpType
    public enum EnBackUpType : short
    {
        [PersianName("پشتیبان گیری")] BackUp = 0,
        [PersianName("بازیابی پشتیبان")] Restore = 1
    }
}
