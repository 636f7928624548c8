/*
 * Short-backed cost categories: UnKnown 0 (the default), DirectLabor 1, inDirectLabor 2,
 * FactoryOverhead 3, Other 4, each with a Persian display name.
 */
namespace PacketParser.Entities
{
    public enum HazineType : short
    {
        [PersianNameAttribute.PersianName("نامشخص")]
        UnKnown,
        [PersianNameAttribute.PersianName("دستمزد مستقیم")]
        DirectLabor,
        [PersianNameAttribute.PersianName("دستمزد غیر مستقیم")]
        inDirectLabor,
        [PersianNameAttribute.PersianName("سربار کارخانه")]
        FactoryOverhead,
        [PersianNameAttribute.PersianName("سایر هزینه های تولید")]
        Other
    }
}
