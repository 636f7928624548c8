// The strongly typed access to Properties/Resources.resx (the images of the list buttons and the
// search boxes), written by hand in the form the resource designer generates.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace FormCustom.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ??= new ResourceManager("FormCustom.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap edit_delete => (Bitmap)ResourceManager.GetObject("edit_delete", Culture);
        internal static Bitmap edit_add1 => (Bitmap)ResourceManager.GetObject("edit_add1", Culture);
        internal static Bitmap edit2 => (Bitmap)ResourceManager.GetObject("edit2", Culture);
        internal static Bitmap search2 => (Bitmap)ResourceManager.GetObject("search2", Culture);
    }
}
