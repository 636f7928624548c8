/*
 * Sort orders for customer lists, as ascending and descending pairs by name, code and balance,
 * each with a Persian display label.
 */
namespace PacketParser.Entities
{
    public enum CustomerSort
    {
        /// <summary>
        /// NameAsc is 0, so an unset sort field means NameAsc.
        /// </summary>
        [PersianNameAttribute.PersianName("نام سعودی")]
        NameAsc = 0,
        [PersianNameAttribute.PersianName("نام نزولی")]
        NameDesc = 1,
        [PersianNameAttribute.PersianName("کد سعودی")]
        CodeAsc = 2,
        [PersianNameAttribute.PersianName("کد نزولی")]
        CodeDesc = 3,
        [PersianNameAttribute.PersianName("مانده سعودی")]
        BalanceAsc = 4,
        [PersianNameAttribute.PersianName("مانده نزولی")]
        BalanceDesc = 5
    }
}
