using System.Drawing;

namespace CommonUserControl.Properties
{
    /// <summary>
    /// The images of this library. The original image files are not in the source, so each one is a
    /// blank (transparent) placeholder of the size the controls draw it at.
    /// </summary>
    internal static class Resources
    {
        private static readonly Bitmap check = Blank(14, 14);
        private static readonly Bitmap uncheck = Blank(14, 14);
        private static readonly Bitmap diableUserChekc = Blank(14, 14);
        private static readonly Bitmap disableUserUncheck = Blank(14, 14);
        private static readonly Bitmap radioCheck = Blank(14, 14);
        private static readonly Bitmap radioUnCheck = Blank(14, 14);
        private static readonly Bitmap disableRadio = Blank(14, 14);
        private static readonly Bitmap disableRaido2 = Blank(14, 14);
        private static readonly Bitmap drop1 = Blank(16, 16);
        private static readonly Bitmap drop2 = Blank(16, 16);
        private static readonly Bitmap drop3 = Blank(16, 16);
        private static readonly Bitmap pic = Blank(8, 8);

        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }

        internal static Bitmap Check { get { return check; } }
        internal static Bitmap Uncheck { get { return uncheck; } }
        internal static Bitmap DiableUserChekc { get { return diableUserChekc; } }
        internal static Bitmap DisableUserUncheck { get { return disableUserUncheck; } }
        internal static Bitmap RadioCheck { get { return radioCheck; } }
        internal static Bitmap RadioUnCheck { get { return radioUnCheck; } }
        internal static Bitmap DisableRadio { get { return disableRadio; } }
        internal static Bitmap DisableRaido2 { get { return disableRaido2; } }
        internal static Bitmap Drop1 { get { return drop1; } }
        internal static Bitmap Drop2 { get { return drop2; } }
        internal static Bitmap Drop3 { get { return drop3; } }
        internal static Bitmap picItem { get { return pic; } }
    }
}
