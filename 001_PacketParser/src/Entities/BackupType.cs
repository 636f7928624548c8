/*
 * Backup schedule kinds, each with a Persian display name. The values are implicit, from
 * SpecialTime at 0 to RetryBackup at 5.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

  public enum BackupType
    {
        [PersianName("در زمان مشخص")]
        SpecialTime,
        [PersianName("بعداز دقیقه")]
        AfterXmin,
        [PersianName("بعداز ساعت")]
        AfterXHoures,
        [PersianName("بعداز روز")]
        AfterXday,
        [PersianName("بک اپ فوری")]
        ForceBackup,
        /// <summary>
        /// Appending a member after RetryBackup keeps the existing values. Inserting one earlier
        /// shifts the number of every later member.
        /// </summary>
        [PersianName("پشتیبانگیری مجدد")]
        RetryBackup
    }
