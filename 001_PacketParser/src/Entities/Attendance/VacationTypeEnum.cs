
/*
 * Vacation-balance actions backed by short. The members take the implicit codes 0, 1 and 2 in
 * declaration order, so reordering them changes stored values.
 */
namespace PacketParser.Entities.Attendance
{
    public enum VacationTypeEnum : short
    {
        [PersianNameAttribute.PersianName("انتقال کامل مانده مرخصی")]
        VacationTransfer,

        [PersianNameAttribute.PersianName("بازخرید کامل مانده مرخصی")]
        VacationRedeem,

        [PersianNameAttribute.PersianName("ابطال کامل مانده مرخصی")]
        VacationRejection,
    }
}
