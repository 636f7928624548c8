
/*
 * Short-valued tax flags, each carrying a Persian display name through the PersianName attribute.
 */
namespace PacketParser.Entities.Attendance
{
    public enum TaxGharadadEnumType : short
    {
        /// <summary>
        /// Unknown is -1, so the default zero means NotTax.
        /// </summary>
        [PersianName("نامشخص")]
        None = -1,
        [PersianName("در این قرارداد مالیات محاسبه نمیشود")]
        NotTax =0 ,
        [PersianName("در این قرارداد مالیات محاسبه میشود")]
        IncudedTax =1 ,
     

    }
}
