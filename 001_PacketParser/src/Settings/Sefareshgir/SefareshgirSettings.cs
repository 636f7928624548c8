/*
 * Holds colour settings, each a six-character hex string with no leading '#', with defaults set by
 * the initializers.
 */
namespace PacketParser.Settings.Sefareshgir
{
    public class SefareshgirSettings
    {
        /// <summary>
        /// Starts as a new object, so Color is only null if a caller assigns null.
        /// </summary>
        public SefareshgirColorSettings Color { get; set; } = new SefareshgirColorSettings();
    }
    public class SefareshgirColorSettings
    {
        public string ThemeColoreStart { get; set; } = "9fd285";
        public string ThemeColoreEnd { get; set; } = "278400";
        public string GroupBottonsColore { get; set; } = "46b13d";
    }
}
