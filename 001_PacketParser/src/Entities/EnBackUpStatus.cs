/*
 * Short-backed status with labels; Success is 0, so a default value reads as Success, not Pending.
 */
using PersianNameAttribute;



namespace PacketParser.Entities
{
    //#EnBackUpStatus
    public enum EnBackUpStatus : short
    {
        [PersianName("موفق")] Success = 0,
        [PersianName("خطا")] Error = 1,
        [PersianName("درحال انجام")] Pending = 2
    }
}
