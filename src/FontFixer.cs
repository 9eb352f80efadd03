using System.Drawing;
using System.Windows.Forms;

namespace ValneTix.UI
{
    /// <summary>
    /// Gives forms the system's dialog font in place of the designer's fixed one, and remembers
    /// the screen's DPI measured at start.
    /// </summary>
    public static class FontFixer
    {
        private const float kDefaultDPI = 96F;

        private static float s_screenDPI = kDefaultDPI;

        /// <summary>
        /// The screen's DPI, as DpiTestForm measured it.
        /// </summary>
        public static float ScreenDPI
        {
            get { return s_screenDPI; }
            set { s_screenDPI = value; }
        }

        /// <summary>
        /// Puts the system dialog font on the control and on every child that uses a sans-serif
        /// designer font, keeping each font's size and style.
        /// </summary>
        public static void FixFonts(Control ctl)
        {
            Font sysFont = SystemFonts.MessageBoxFont;
            if (sysFont == null)
                return;

            Font font = ctl.Font;
            if (font.FontFamily.Name != sysFont.FontFamily.Name && IsDesignerFont(font))
                ctl.Font = new Font(sysFont.FontFamily, font.Size, font.Style, font.Unit);

            foreach (Control child in ctl.Controls)
                FixFonts(child);
        }

        private static bool IsDesignerFont(Font font)
        {
            string name = font.FontFamily.Name;
            return name == "Microsoft Sans Serif" || name == "Tahoma" || name == "Segoe UI" || name == FontFamily.GenericSansSerif.Name;
        }
    }
}
