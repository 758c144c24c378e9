namespace De.Selmerex.Properties {
    using System;
    
    
    /// <summary>
    /// Typed access to the program's images (Resources.resx, resource De.Selmerex.Properties.Resources).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("De.Selmerex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap ExtStartOff {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ExtStartOff", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Pause {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pause", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap StatusError {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("StatusError", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap tracer {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("tracer", resourceCulture)));
            }
        }
    }
}
