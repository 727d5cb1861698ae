namespace Welledor.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Welledor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap Welledor {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Welledor")));
            }
        }
        
        internal static System.Drawing.Bitmap Treetog_I_Folder_Downloads {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Treetog_I_Folder_Downloads")));
            }
        }
        
        internal static System.Drawing.Bitmap Benjigarner_Softdimension_Excel {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Benjigarner_Softdimension_Excel")));
            }
        }
        
        internal static System.Drawing.Bitmap Save {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Save")));
            }
        }
        
        internal static System.Drawing.Bitmap Recycle_Bin {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Recycle_Bin")));
            }
        }
        
        internal static System.Drawing.Bitmap Pixelmixer_Basic_Print {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pixelmixer_Basic_Print")));
            }
        }
        
        internal static System.Drawing.Bitmap help1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("help1")));
            }
        }
        
        internal static System.Drawing.Bitmap _8509797 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_8509797")));
            }
        }
    }
}
