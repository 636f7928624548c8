/*
 * Review states for bug fix entries, stored as a short with contiguous values 0 to 7. Each state
 * has a Persian display name. None is 0, so it is also the default value.
 */
using PersianNameAttribute;

namespace PacketParser.Entities;

public enum BugsFixStatus : short
    {
        [PersianName("نامشخص")]
        None = 0,
        [PersianName("در صف بررسی")]
        InPublishQueue = 1,
        [PersianName("پذیرفته شده")]
        Accept = 2,
        [PersianName("رد شده")]
        Failed = 3,
        [PersianName("حذف شده")]
        Deleted = 4,
        [PersianName("منقضی شده")]
        Expired = 5,
        [PersianName("نیاز به اصلاح مجدد")]
        EditNeeded= 6,
        [PersianName("اصلاح شده")]
        TestOk = 7
    }
