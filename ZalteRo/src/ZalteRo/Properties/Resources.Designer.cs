namespace ZalteRo.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   The images in Resources.resx are blank placeholders.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZalteRo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap locked_folder {
            get {
                object obj = ResourceManager.GetObject("locked_folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OK {
            get {
                object obj = ResourceManager.GetObject("OK", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap Thermostatic_Mixer {
            get {
                object obj = ResourceManager.GetObject("Thermostatic_Mixer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Search {
            get {
                object obj = ResourceManager.GetObject("Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Byte[] (the program's window icon, an .ico file).
        /// </summary>
        internal static byte[] FormIcon {
            get {
                object obj = ResourceManager.GetObject("FormIcon", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sys {
            get {
                object obj = ResourceManager.GetObject("sys", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap No_sys {
            get {
                object obj = ResourceManager.GetObject("No_sys", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
            
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight1 {
            get {
                object obj = ResourceManager.GetObject("sbkLight1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight2 {
            get {
                object obj = ResourceManager.GetObject("sbkLight2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight3 {
            get {
                object obj = ResourceManager.GetObject("sbkLight3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight4 {
            get {
                object obj = ResourceManager.GetObject("sbkLight4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight5 {
            get {
                object obj = ResourceManager.GetObject("sbkLight5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight6 {
            get {
                object obj = ResourceManager.GetObject("sbkLight6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight7 {
            get {
                object obj = ResourceManager.GetObject("sbkLight7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight8 {
            get {
                object obj = ResourceManager.GetObject("sbkLight8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight9 {
            get {
                object obj = ResourceManager.GetObject("sbkLight9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight10 {
            get {
                object obj = ResourceManager.GetObject("sbkLight10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight11 {
            get {
                object obj = ResourceManager.GetObject("sbkLight11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap (blank placeholder).
        /// </summary>
        internal static System.Drawing.Bitmap sbkLight12 {
            get {
                object obj = ResourceManager.GetObject("sbkLight12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
