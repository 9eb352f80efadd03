namespace ValneTix.UI.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the program's images.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Graphics {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("ValneTix.UI.Properties.Graphics", typeof(Graphics).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap Absent {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Absent", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Check {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Check", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap CheckIn {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CheckIn", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap CheckMem {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CheckMem", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Clock {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Clock", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap CompList {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CompList", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap DownArrow {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DownArrow", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap DualScreen {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DualScreen", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Exclamation {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Exclamation", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FIE {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FIE", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FTLogoBW {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FTLogoBW", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap FTLogoSmall {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FTLogoSmall", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Format {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Format", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Hammer {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Hammer", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap LeftArrow {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LeftArrow", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Notes {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Notes", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Pencil {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Pencil", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Printer {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Printer", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Referee {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Referee", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Report {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Report", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap RightArrow {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("RightArrow", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Scratch {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Scratch", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap StripColors {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("StripColors", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Swap {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Swap", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap swap2 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("swap2", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap UpArrow {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("UpArrow", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap USFA {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("USFA", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Warning {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Warning", resourceCulture)));
            }
        }
    }
}
