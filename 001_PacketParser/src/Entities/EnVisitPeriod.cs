/*
 * Short-backed visit period: None 0, Daily 1, Weekly 2, Monthly 3, Seasonal 4, Yearly 5; the
 * values are implicit, so inserting a member renumbers everything after it.
 */
namespace PacketParser.Entities
{
    public enum EnVisitPeriod : short
    {
        [PersianNameAttribute.PersianName("None")]
        None,
        [PersianNameAttribute.PersianName("روزانه")]
        Daily,
        [PersianNameAttribute.PersianName("هفتگی")]
        Weekly,
        [PersianNameAttribute.PersianName("ماهانه")]
        Monthly,
        [PersianNameAttribute.PersianName("فصلی")]
        Seasonal,
        [PersianNameAttribute.PersianName("سالانه")]
        Yearly
    }
}
