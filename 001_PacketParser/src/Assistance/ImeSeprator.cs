/*
 * Splits a 15-character identifier, given as a string or a long, into three parts after passing it
 * through Text.RemoveNoNumbers; any other length leaves every part null and IsValidIme false.
 */
using Text = PacketParser.Text;
namespace PacketParser.Assistance
{
    public class ImeSeprator
    {
        public ImeSeprator(string ime)
        {
            Process(ime);
        }

        public ImeSeprator(long ime)
        {
            Process(ime.ToString());
        }

        private void Process(string temp)
        {
            if (string.IsNullOrEmpty(temp))
            {
                return;
            }

            temp = Text.RemoveNoNumbers(temp);
            if (string.IsNullOrEmpty(temp))
            {
                return;
            }

            // Only the length is checked and the checksum digit is stored, not verified. For
            // example 352099001761481 gives ActualIme 35209900, Serial 176148 and CheckSum 1.
            if (temp.Length == 15)
            {
                ActualIme  = temp.Substring(0, 8);
                Serial     = temp.Substring(8, 6);
                CheckSum   = temp.Substring(14, 1);
                IsValidIme = true;
            }
        }

        public string Serial { get; private set; }

        public string ActualIme { get; private set; }

        public string CheckSum { get; private set; }

        public bool IsValidIme { get; private set; }
    }
}
