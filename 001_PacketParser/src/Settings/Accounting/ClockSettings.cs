/*
 * Holds a precision in seconds and a switch for automatic checking.
 */
namespace PacketParser.Settings.Accounting
{
    public class ClockSettings
    {
        public int ExactitudeSecond { get; set; }

        public bool DisableAutoCheck { get; set; }
    }
}
