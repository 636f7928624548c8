/*
 * Shows an oval picture. Setting ColorBaseText builds a bitmap at the current size: a background
 * colour derived from the text's hash, with the first letter of each word drawn in black. OnPaint
 * never calls the base paint. Instead it scales the image to Width-3 by Height-3, uses it as a
 * texture brush and fills an ellipse of that size, so only the oval part is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace FormCustom.ExtendedControls
{
    public class OvalPictureBox : PictureBox
    {
        private string colorBaseText;
        /// <summary>
        /// The setter renders the image at once. Because the bitmap uses the current Width and
        /// Height, a later resize only stretches it in OnPaint.
        /// </summary>
        public string ColorBaseText { get => colorBaseText; set => CreateImageFromString(value); }
        public Color BorderColor { get; set; }
        private void CreateImageFromString(string value)
        {
            colorBaseText = value;
            // Null or empty text is stored, but Image is left as it was.
            if (string.IsNullOrEmpty(value)) return;

            Bitmap bitmap = new Bitmap(Width, Height);
            var color = StringToHslColor(value);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                using (var backgoundBrush = new SolidBrush(color))
                {
                    graphics.FillRectangle(backgoundBrush, 0, 0, Width, Height);
                    using (Font font = new Font("Tahoma", 20))
                    {
                        var text = CreateText(ColorBaseText);

                        var size = TextRenderer.MeasureText(text, font);
                        backgoundBrush.Color = Color.Black;

                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                        // The text is right-aligned one pixel from the edge and vertically centred
                        // on (Height-3)/2, using integer division.
                        graphics.DrawString(text, font, backgoundBrush, new PointF(Width - 1 - size.Width, (Height - 3) / 2 - size.Height / 2));
                    }
                }
            }
            this.Image = bitmap;
        }
        
        private Color StringToHslColor(string str)
        {
            // The same upper-cased text always gives the same colour within a run, since the
            // colour comes from its hash shifted right by 8 bits, made opaque.
            int i= str.ToUpper().GetHashCode() >> 8;
            return Color.FromArgb(255, Color.FromArgb(i));
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            System.Drawing.Brush tBrush;
            try
            {
                Bitmap tBitmap = null;
                // Without an image, a white 24-bit bitmap of the oval's size backs the brush.
                if (Image != null)
                {
                    using (var imageCopy = new Bitmap(Image))
                        tBitmap = new Bitmap(imageCopy, new Size(Width - 3, Height - 3));
                }
                else
                {
                    tBitmap = new Bitmap(Width - 3, Height - 3, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(tBitmap))
                        g.FillRectangle(Brushes.White, 0, 0, Width - 3, Height - 3);
                }

                tBrush = new TextureBrush(tBitmap);
                using (var brushBitmap = tBitmap)
                using (Graphics g = Graphics.FromImage(brushBitmap))
                {
                    g.FillRectangle(Brushes.White, 0, 0, Width - 3, Height - 3);
                    tBitmap = new Bitmap(Width - 3, Height - 3, g);
                }
                tBitmap.Dispose();
            }
            catch
            {
                throw;
            }


            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (tBrush)
            using (GraphicsPath tGraphicPath = new GraphicsPath())
            {
                // The 3-pixel reduction keeps the ellipse edge inside the control bounds.
                tGraphicPath.AddEllipse(0, 0, Width - 3, Height - 3);
                e.Graphics.FillPath(tBrush, tGraphicPath);
            }
        }

        private string CreateText(string colorBaseText)
        {
            if (string.IsNullOrEmpty(colorBaseText)) return "";
            // Splits on single spaces and skips empty pieces, so "ab  cd" becomes "A C " with a
            // trailing space.
            var items = colorBaseText.Split(' ');
            string text = "";
            foreach (var item in items)
                if (item.Length > 0)
                    text += item.Substring(0, 1) + " ";
            return text.ToUpper();
        }
    }
}
