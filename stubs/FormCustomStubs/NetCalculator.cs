// Stands in for Softgroup's NetCalculator control (Softgroup.NetCalculator.NetCalculator): a desk
// calculator with a result display, digit and operator keys (also from the keyboard) and a close key
// that raises CloseClick. Only ResultBackColor and CloseClick are used by 003.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Softgroup.NetCalculator
{
    public class NetCalculator : UserControl
    {
        public delegate void CloseClickEventHandler();
        public event CloseClickEventHandler CloseClick;

        private readonly Label pending = new Label();
        private readonly Label display = new Label();
        private decimal? accumulator;
        private char? operation;
        private string entry = "0";
        private bool startNewEntry = true;

        public Color ResultBackColor { get => display.BackColor; set => display.BackColor = value; }

        /// <summary>The number shown in the display.</summary>
        public string DisplayText => display.Text;

        public NetCalculator()
        {
            // The keys never take the focus (as in the original): it stays on the calculator, so
            // typed keys reach OnKeyPress and the form still sees Enter and Escape.
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            RightToLeft = RightToLeft.No;
            var grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 8, Padding = new Padding(4) };
            for (int c = 0; c < 4; c++) grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            grid.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            grid.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            for (int r = 0; r < 6; r++) grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / 6));

            pending.Dock = DockStyle.Fill;
            pending.TextAlign = ContentAlignment.MiddleRight;
            grid.Controls.Add(pending, 0, 0);
            grid.SetColumnSpan(pending, 4);

            display.Dock = DockStyle.Fill;
            display.BorderStyle = BorderStyle.Fixed3D;
            display.TextAlign = ContentAlignment.MiddleRight;
            display.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
            display.BackColor = Color.White;
            grid.Controls.Add(display, 0, 1);
            grid.SetColumnSpan(display, 4);

            string[] keys = { "C", "CE", "←", "÷", "7", "8", "9", "×", "4", "5", "6", "−", "1", "2", "3", "+", "±", "0", ".", "=" };
            for (int i = 0; i < keys.Length; i++)
                grid.Controls.Add(MakeButton(keys[i]), i % 4, 2 + i / 4);
            var close = MakeButton("Close");
            grid.Controls.Add(close, 0, 7);
            grid.SetColumnSpan(close, 4);

            Controls.Add(grid);
            Show(entry);
        }

        private Button MakeButton(string key)
        {
            var b = new KeyButton { Text = key, Dock = DockStyle.Fill, Margin = new Padding(2), Name = "key" + key, UseVisualStyleBackColor = true };
            b.Click += (s, e) => Press(key);
            return b;
        }

        private class KeyButton : Button
        {
            public KeyButton()
            {
                SetStyle(ControlStyles.Selectable, false);
                TabStop = false;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            string key = null;
            switch (e.KeyChar)
            {
                case '+': key = "+"; break;
                case '-': key = "−"; break;
                case '*': key = "×"; break;
                case '/': key = "÷"; break;
                case '=': key = "="; break;
                case '.': case ',': key = "."; break;
                case '\b': key = "←"; break;
                default: if (e.KeyChar >= '0' && e.KeyChar <= '9') key = e.KeyChar.ToString(); break;
            }
            if (key == null) return;
            e.Handled = true;
            Press(key);
        }

        /// <summary>Acts as if the key with this caption were clicked.</summary>
        public void Press(string key)
        {
            if (key == "Close") { CloseClick?.Invoke(); return; }
            if (display.Text == "Error" && key != "C" && key != "CE" && !char.IsDigit(key[0])) return;
            switch (key)
            {
                case "C": accumulator = null; operation = null; entry = "0"; startNewEntry = true; break;
                case "CE": entry = "0"; startNewEntry = true; break;
                case "←":
                    if (!startNewEntry) entry = entry.Length > 1 && entry != "-0" ? entry.Substring(0, entry.Length - 1) : "0";
                    if (entry == "-") entry = "0";
                    break;
                case "±":
                    entry = entry.StartsWith("-") ? entry.Substring(1) : (entry == "0" ? entry : "-" + entry);
                    break;
                case ".":
                    if (startNewEntry) { entry = "0"; startNewEntry = false; }
                    if (!entry.Contains(".")) entry += ".";
                    break;
                case "=": Calculate(null); return;
                case "+": case "−": case "×": case "÷": Calculate(key[0]); return;
                default:
                    if (startNewEntry) { entry = "0"; startNewEntry = false; }
                    if (entry.Replace("-", "").Replace(".", "").Length < 20)
                        entry = entry == "0" ? key : entry == "-0" ? "-" + key : entry + key;
                    break;
            }
            Show(entry);
        }

        // Applies the pending operation to the entry; nextOperation null means "=".
        private void Calculate(char? nextOperation)
        {
            var value = decimal.Parse(entry, CultureInfo.InvariantCulture);
            try
            {
                if (operation != null && !startNewEntry)
                    accumulator = Apply(accumulator ?? 0, operation.Value, value);
                else if (operation == null)
                    accumulator = value;
            }
            catch (Exception ex) when (ex is DivideByZeroException || ex is OverflowException)
            {
                accumulator = null; operation = null; entry = "0"; startNewEntry = true;
                pending.Text = "";
                display.Text = "Error";
                return;
            }
            operation = nextOperation;
            entry = Format(accumulator.Value);
            startNewEntry = true;
            pending.Text = nextOperation == null ? "" : entry + " " + nextOperation;
            if (nextOperation == null) accumulator = null;
            Show(entry);
        }

        private static decimal Apply(decimal left, char op, decimal right)
        {
            switch (op)
            {
                case '+': return left + right;
                case '−': return left - right;
                case '×': return left * right;
                default: return left / right;
            }
        }

        private static string Format(decimal value) => value.ToString("0.############", CultureInfo.InvariantCulture);

        private void Show(string text) => display.Text = text;
    }
}
