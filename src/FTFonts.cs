/*
 * Hands out GDI+ fonts for UI drawing from a process-wide cache, so each distinct combination of
 * family, pixel size and style is created only once. The public overloads fill in false for
 * missing style flags and pass a family prefix to GetFont. GetFont builds a cache key and returns
 * the cached font on a hit, or otherwise creates, stores and returns a new one. Callers share the
 * returned instances.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ValneTix.UI {

    static class FTFonts {

        public static Font GetSansSerifFont( int size ) {
            return GetSansSerifFont( size, false, false, false );
            }

        public static Font GetSansSerifFont( int size, bool bBold ) {
            return GetSansSerifFont( size, bBold, false, false  );
            }

        public static Font GetSansSerifFont( int size, bool bBold, bool bUnderline, bool bStrikeout ) {
            return GetFont( "SS", "Microsoft Sans Serif", size, bBold, bUnderline, bStrikeout );
            }

        public static Font GetSerifFont( int size ) {
            return GetSerifFont( size, false, false, false );
            }

        public static Font GetSerifFont( int size, bool bBold ) {
            return GetSerifFont( size, bBold, false, false  );
            }

        public static Font GetSerifFont( int size, bool bBold, bool bUnderline, bool bStrikeout ) {
            return GetFont( "S", "Century", size, bBold, bUnderline, bStrikeout );
            }

        private static Font GetFont(string prefix, string family, int size, bool bBold, bool bUnderline, bool bStrikeout) {
            // The key is the prefix, then the size, then one letter per set flag, so a 14-pixel
            // bold underlined serif font keys as "S14BU". The two prefixes keep the families apart
            // at equal sizes.
            string key = string.Format("{0}{1}{2}{3}{4}", prefix, size, bBold ? "B" : "", bUnderline ? "U" : "", bStrikeout ? "K" : "");

            if( s_fonts.ContainsKey( key ) ) {
                return s_fonts[key];
                }

            FontStyle style = FontStyle.Regular;

            if( bBold ) {
                style = FontStyle.Bold;
                }

            if( bUnderline ) {
                style |= FontStyle.Underline;
                }

            if( bStrikeout ) {
                style |= FontStyle.Strikeout;
                }

            // The size is in pixels, not points, so the text height does not follow the screen
            // DPI.
            Font newFont = new Font( family, (float) size, style, GraphicsUnit.Pixel );
            s_fonts.Add( key, newFont );
            return newFont;
            }

        private static Dictionary<string, Font> s_fonts = new Dictionary<string, Font>();
        }
    }
