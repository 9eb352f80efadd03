using System.Drawing;
using ValneTix.UI.Printing;
using Xunit;

namespace ValneTix.Tests
{
    /// <summary>
    /// The Code 128 barcodes of the score sheets, pool sheets and match labels.
    /// </summary>
    public class BarcodeTests
    {
        [Fact]
        public void IdsAreEncodedWithStartCheckAndStopSymbols()
        {
            // Code set C, two digits a symbol; check = (105 + 12*1 + 34*2) mod 103.
            Assert.Equal(new[] { 105, 12, 34, 82, 106 }, Barcode128.Encode(1234));
            // An odd last digit in code set B: (105 + 12 + 68 + 100*3 + 21*4) mod 103.
            Assert.Equal(new[] { 105, 12, 34, 100, 21, 54, 106 }, Barcode128.Encode(12345));
            Assert.Equal(new[] { 104, 23, 24, 106 }, Barcode128.Encode(7));
            string pattern = Barcode128.GetPattern(1234);
            Assert.StartsWith("211232", pattern);
            Assert.EndsWith("2331112", pattern);

            // Drawn upright, the first bar starts after the quiet zone: 10 of the 77 modules.
            using (Bitmap bmp = new Bitmap(77, 10))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    Barcode128.DrawBarcode128(g, 0, 0, 10, 77, true, 1234);
                }
                Assert.Equal(255, bmp.GetPixel(9, 5).R);
                Assert.Equal(0, bmp.GetPixel(10, 5).R);
                Assert.Equal(0, bmp.GetPixel(11, 5).R);
                Assert.Equal(255, bmp.GetPixel(12, 5).R);
            }
        }
    }
}
