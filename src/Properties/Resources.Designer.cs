namespace AtherisCustomerFWU.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AtherisCustomerFWU.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap atheris {
            get {
                object obj = ResourceManager.GetObject("atheris", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap atherisfailure {
            get {
                object obj = ResourceManager.GetObject("atherisfailure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap basiliskxfailure {
            get {
                object obj = ResourceManager.GetObject("basiliskxfailure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap basiliskxhyperspeed {
            get {
                object obj = ResourceManager.GetObject("basiliskxhyperspeed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap blank {
            get {
                object obj = ResourceManager.GetObject("blank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap blanktemplate {
            get {
                object obj = ResourceManager.GetObject("blanktemplate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        
        internal static System.Drawing.Bitmap button_cancel_clicked {
            get {
                object obj = ResourceManager.GetObject("button_cancel_clicked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_cancel_disabled {
            get {
                object obj = ResourceManager.GetObject("button_cancel_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_cancel_hover {
            get {
                object obj = ResourceManager.GetObject("button_cancel_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_cancel_normal {
            get {
                object obj = ResourceManager.GetObject("button_cancel_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_update_click {
            get {
                object obj = ResourceManager.GetObject("button_update_click", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_update_disabled {
            get {
                object obj = ResourceManager.GetObject("button_update_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_update_hover {
            get {
                object obj = ResourceManager.GetObject("button_update_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap button_update_normal {
            get {
                object obj = ResourceManager.GetObject("button_update_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connatherismouse {
            get {
                object obj = ResourceManager.GetObject("connatherismouse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connbasiliskxmouse {
            get {
                object obj = ResourceManager.GetObject("connbasiliskxmouse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap conndfudev {
            get {
                object obj = ResourceManager.GetObject("conndfudev", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap conndfuIda {
            get {
                object obj = ResourceManager.GetObject("conndfuIda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap conndongle {
            get {
                object obj = ResourceManager.GetObject("conndongle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connorochiv2mouse {
            get {
                object obj = ResourceManager.GetObject("connorochiv2mouse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap connprotype {
            get {
                object obj = ResourceManager.GetObject("connprotype", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap failure {
            get {
                object obj = ResourceManager.GetObject("failure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap orochiV2 {
            get {
                object obj = ResourceManager.GetObject("orochiV2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap orochiv2failure {
            get {
                object obj = ResourceManager.GetObject("orochiv2failure", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap protype {
            get {
                object obj = ResourceManager.GetObject("protype", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap protypefail {
            get {
                object obj = ResourceManager.GetObject("protypefail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shrinkbasiliskxhyperspeed {
            get {
                object obj = ResourceManager.GetObject("shrinkbasiliskxhyperspeed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap shrinkorochiV2 {
            get {
                object obj = ResourceManager.GetObject("shrinkorochiV2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap step1_nomouse {
            get {
                object obj = ResourceManager.GetObject("step1_nomouse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap step2_fwupdater {
            get {
                object obj = ResourceManager.GetObject("step2_fwupdater", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap step2_updating {
            get {
                object obj = ResourceManager.GetObject("step2_updating", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
