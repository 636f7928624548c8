/*
 * When a backup runs: at a set time, after some minutes, hours or days, at once, or as a retry,
 * each with a Persian label.
 */
namespace PacketParser.Entities
{
    public enum BackupType
    {
        [PersianNameAttribute.PersianName("در زمان مشخص")]
        SpecialTime = 0,
        [PersianNameAttribute.PersianName("بعداز دقیقه")]
        AfterXmin = 1,
        [PersianNameAttribute.PersianName("بعداز ساعت")]
        AfterXHoures = 2,
        [PersianNameAttribute.PersianName("بعداز روز")]
        AfterXday = 3,
        [PersianNameAttribute.PersianName("بک اپ فوری")]
        ForceBackup = 4,
        [PersianNameAttribute.PersianName("پشتیبانگیری مجدد")]
        RetryBackup=5,        
    }
}
