/*
 * Typed getters for five bitmaps in the project resources. Each property looks its image up by
 * name through the shared ResourceManager, using resourceCulture, and casts the result to Bitmap.
 * A name that is not found gives null, and an entry of another type throws InvalidCastException.
 */
namespace ZalteRo.Properties {
    /// <summary>
    ///   The panel picture editor's (FrmEditPanlePicture) images: the text-adjust arrows and the
    ///   new panel's menu background (blank placeholders in Resources.resx).
    /// </summary>
    internal partial class Resources {

        internal static System.Drawing.Bitmap icon9 {
            get {
                // The string must match the resource name exactly, including case in the stored
                // key.
                object obj = ResourceManager.GetObject("icon9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon10 {
            get {
                object obj = ResourceManager.GetObject("icon10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon11 {
            get {
                object obj = ResourceManager.GetObject("icon11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon13 {
            get {
                object obj = ResourceManager.GetObject("icon13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Menu {
            get {
                object obj = ResourceManager.GetObject("Menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
