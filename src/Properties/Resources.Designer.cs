// Strongly typed access to Properties/Resources.resx (the button images), as the designer
// generates it.
namespace ParamManager.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ParamManager.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap Add_16x16 { get { return (Bitmap)ResourceManager.GetObject("Add_16x16", Culture); } }
        internal static Bitmap Cancel_16x16 { get { return (Bitmap)ResourceManager.GetObject("Cancel_16x16", Culture); } }
        internal static Bitmap Close_16x16 { get { return (Bitmap)ResourceManager.GetObject("Close_16x16", Culture); } }
        internal static Bitmap Delete_16x16 { get { return (Bitmap)ResourceManager.GetObject("Delete_16x16", Culture); } }
        internal static Bitmap Ok_16x16 { get { return (Bitmap)ResourceManager.GetObject("Ok_16x16", Culture); } }
        internal static Bitmap Pen_16x16 { get { return (Bitmap)ResourceManager.GetObject("Pen_16x16", Culture); } }
        internal static Bitmap Zoom_16x16 { get { return (Bitmap)ResourceManager.GetObject("Zoom_16x16", Culture); } }
        internal static Bitmap _3floppy_unmount_16x16 { get { return (Bitmap)ResourceManager.GetObject("_3floppy_unmount_16x16", Culture); } }
        internal static Bitmap cancel1 { get { return (Bitmap)ResourceManager.GetObject("cancel1", Culture); } }
        internal static Bitmap delete1 { get { return (Bitmap)ResourceManager.GetObject("delete1", Culture); } }
        internal static Bitmap down_16x16 { get { return (Bitmap)ResourceManager.GetObject("down_16x16", Culture); } }
        internal static Bitmap save { get { return (Bitmap)ResourceManager.GetObject("save", Culture); } }
        internal static Bitmap up_16x16 { get { return (Bitmap)ResourceManager.GetObject("up_16x16", Culture); } }
    }
}
