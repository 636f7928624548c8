/*
 * Device and attendance notification kinds with Persian display texts, numbered 1 to 6. No member
 * is 0, so an unset field of this type matches none of them.
 */
using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum NotificationEnum : short
    {
        [PersianName("دریافت ترددها")]
        ReceiveTaradodd = 1,         
        [PersianName("ارتباط با دستگاه برقرار نیست")]
        NotConnectedToDevice = 2,       
        [PersianName("تاریخ و زمان دستگاه نامعتبر است")]
        DateTimeDeviceInvalid = 3,
        [PersianName("عدم قرارداد شخص")]
        PersonHaveNotGharardad = 4,

        [PersianName("کد سخت افزار به شخصی نسبت داده نشده است")]
        HardWareCodeNotAssigned = 5,
        [PersianName("عملیات ثبت اثر انگشت کامل شد")]
        CompleteOperationEndrollData = 6
    }
}
