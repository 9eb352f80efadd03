/*
 * Shared pens for UI drawing. The two dashed pens are created on first access and then reused. The
 * solid black pens of width 1, 1.5 and 3 are set up once, with the class.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValneTix.UI {

    static class FTPens {

        public static Pen ThinDashedPen {
            get {
                if( s_dashedPen == null ) {
                    s_dashedPen = new Pen( Color.Black, 1 );
                    s_dashedPen.DashStyle = DashStyle.Dash;
                    }

                return s_dashedPen;
                }
            }

        public static Pen ThinGrayDashedPen {
            get {
                if( s_grayDashedPen == null ) {
                    s_grayDashedPen = new Pen( Color.LightGray, 1 );
                    s_grayDashedPen.DashStyle = DashStyle.Dash;
                    }

                return s_grayDashedPen;
                }
            }

        /// <summary>
        /// This is the system's stock black pen, shared with the rest of the process, not a new
        /// instance.
        /// </summary>
        public static Pen ThinBlackPen   = Pens.Black;
        public static Pen FatBlackPen    = new Pen( Color.Black, 1.5f );
        public static Pen ObeseBlackPen  = new Pen( Color.Black, 3.0f );

        private static Pen s_dashedPen = null;
        private static Pen s_grayDashedPen = null;

        }
    }
