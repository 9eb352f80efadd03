/*
 * Provides shared StringFormat presets for DrawString, all built once in the static constructor
 * before any field is read.
 */
using System.Drawing;

namespace ValneTix.UI {
    static class FTStringAlign {
        
        /// <summary>
        /// Alignment sets the horizontal placement and LineAlignment the vertical one. Any property
        /// not set stays at Near, so CenterX is centered horizontally but top-aligned, and Right is
        /// right-aligned at the top of the layout rectangle.
        /// </summary>
        static FTStringAlign() {
            CenterX = new StringFormat();
            CenterX.Alignment = StringAlignment.Center;

            CenterY = new StringFormat();
            CenterY.LineAlignment = StringAlignment.Center;

            CenterXY = new StringFormat();
            CenterXY.LineAlignment = StringAlignment.Center;
            CenterXY.Alignment = StringAlignment.Center;
            
            Right = new StringFormat();
            Right.Alignment = StringAlignment.Far;

            RightCenterY = new StringFormat();
            RightCenterY.Alignment = StringAlignment.Far;
            RightCenterY.LineAlignment = StringAlignment.Center;

            Top = new StringFormat();
            Top.LineAlignment = StringAlignment.Near;

            Bottom = new StringFormat();
            Bottom.LineAlignment = StringAlignment.Far;
            }

        public static StringFormat CenterXY;
        public static StringFormat CenterX;
        public static StringFormat CenterY;
        public static StringFormat RightCenterY;
        public static StringFormat Right;
        public static StringFormat Top;
        public static StringFormat Bottom;
        }
    }
