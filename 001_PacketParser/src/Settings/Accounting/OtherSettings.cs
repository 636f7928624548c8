/*
 * Groups five sub-settings objects, each created when the instance is built, so on a new instance
 * none is null until one is assigned null.
 */
namespace PacketParser.Settings.Accounting
{
    public class OtherSettings
    {
        public ClockSettings ClockSettings { get; set; } = new ClockSettings();
        public BackUpSettings BackUpSettings { get; set; } = new BackUpSettings();
        public NumberFormatSettings NumberFormat { get; set; } = new NumberFormatSettings();
        public ShowDialogWindowSettings ShowDialogWindow { get; set; } = new ShowDialogWindowSettings();
        public WizardConfigSettings WizardConfig { get; set; } = new WizardConfigSettings();
    }
}
