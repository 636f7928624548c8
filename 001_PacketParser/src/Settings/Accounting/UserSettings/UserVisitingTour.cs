/*
 * Holds the single IsTempFactor flag, which starts false.
 */
namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserVisitingTour
    {
        public bool IsTempFactor { get; set; }
    }
}
