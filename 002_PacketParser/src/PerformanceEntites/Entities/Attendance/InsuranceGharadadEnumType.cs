/*
 * Insurance calculation modes for a contract, stored in a short. None is -1, so the default value
 * 0 means NotInsured, and an unset check must compare with -1.
 */
using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum InsuranceGharadadEnumType : short
    {
        [PersianName("نامشخص")]
        None = -1,
        [PersianName("در این قرارداد بیمه محاسبه نمیشود")]
        NotInsured = 0,
        [PersianName("براساس حداقل قانون کار محاسبه شود")]
        LeastLawLabor = 1,
        [PersianName("براساس محاسبات فیش حقوقی محاسبه شود")]
        PayloadCalculations = 2,
    }
}
