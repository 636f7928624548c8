
/*
 * Contract insurance options. None is -1, so NotInsured gets 0 and is what an unset field holds;
 * LeastLawLabor is 1 and PayloadCalculations is 2.
 */
namespace PacketParser.Entities.Attendance
{
    public enum InsuranceGharadadEnumType : short
    {
        [PersianName("نامشخص")]
        None = -1,
        [PersianName("در این قرارداد بیمه محاسبه نمیشود")]
        NotInsured,
        [PersianName("براساس حداقل قانون کار محاسبه شود")]
        LeastLawLabor,
        [PersianName("براساس محاسبات فیش حقوقی محاسبه شود")]
        PayloadCalculations,


    }
}
