// Stands in for the CurrencyTextBox control library: the CurrencyTextBox and FarsiDate edit
// controls (FrmBase only tests for these types) and CurrencyTextBox.Text.IsStringOrNumber, which
// hands on to the library's PacketParser.Text.IsStringOrNumber.
using System.Windows.Forms;

namespace CurrencyTextBox
{
    public class CurrencyTextBox : TextBox
    {
    }

    public class FarsiDate : MaskedTextBox
    {
    }

    public static class Text
    {
        public static bool IsStringOrNumber(char ch) => global::PacketParser.Text.IsStringOrNumber(ch);
    }
}
