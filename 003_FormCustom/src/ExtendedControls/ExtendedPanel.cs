/*
 * Draws a panel whose background is a partly transparent fill of its BackColor. The window gets
 * the WS_EX_TRANSPARENT extended style, so what lies behind it stays visible through the fill.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FormCustom.ExtendedControls
{
    public class ExtendedPanel : System.Windows.Forms.Panel
    {
        public ExtendedPanel()
        {
            this.BringToFront();
        }

        private const int WS_EX_TRANSPARENT = 0x20;

        /// <summary>
        /// Percentage from 0 to 100. OnPaint scales it to an alpha value: the default 10 gives
        /// 10*255/100 = 25.
        /// </summary>
        private int opacity = 10;

        [DefaultValue(10)]
        public int Opacity
        {
            get { return opacity; }
            set
            {
                // Values outside 0..100 throw, and the stored value is kept unchanged.
                if (value < 0 || value > 100)
                    throw new System.ArgumentException("value must be between 0 and 100");
                opacity = value;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TRANSPARENT;
                return cp;
            }
        }

        /// <summary>
        /// Fills the whole client area with the alpha-blended BackColor before the base paint draws
        /// on top.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            using (var b = new SolidBrush(Color.FromArgb(opacity * 255 / 100, this.BackColor)))
            {
                e.Graphics.FillRectangle(b, this.ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
