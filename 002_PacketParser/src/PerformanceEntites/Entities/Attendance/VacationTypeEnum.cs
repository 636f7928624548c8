/*
 * How remaining leave is settled: transferred, redeemed or cancelled. VacationTransfer at 0 is the
 * default.
 */
using static PacketParser.PersianNameAttribute;

namespace PerformanceEntites.Entities.Attendance
{
    public enum VacationTypeEnum : short
    {
        [PersianName("انتقال کامل مانده مرخصی")]
        VacationTransfer = 0,

        [PersianName("بازخرید کامل مانده مرخصی")]
        VacationRedeem = 1,

        [PersianName("ابطال کامل مانده مرخصی")]
        VacationRejection = 2
    }
}
