// The strongly typed access to Properties/Resources.resx (the spinner and the status images of the
// update window), written by hand in the form the resource designer generates.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Internet_UpdateOrgin.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ??= new ResourceManager("Internet_UpdateOrgin.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap ajax_loader => (Bitmap)ResourceManager.GetObject("ajax_loader", Culture);
        internal static Bitmap pending => (Bitmap)ResourceManager.GetObject("pending", Culture);
        internal static Bitmap error => (Bitmap)ResourceManager.GetObject("error", Culture);
        internal static Bitmap ok => (Bitmap)ResourceManager.GetObject("ok", Culture);
    }
}
