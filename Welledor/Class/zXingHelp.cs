/*
 * Renders text as a QR code by copying ZXing's raw pixel bytes into a System.Drawing bitmap one
 * pixel at a time. A null text is encoded as an empty string.
 */
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace Welledor.Class
{
    /// <summary>
    /// Turns text into a QR code bitmap with ZXing, for the e-Barimt receipt's qrData.
    /// </summary>
    public static class zXingHelp
    {
        public static Bitmap QrBitmap(string text, int size)
        {
            var writer = new BarcodeWriterPixelData
            {
                Format = BarcodeFormat.QR_CODE,
                Options = new EncodingOptions { Width = size, Height = size, Margin = 1 }
            };
            var data = writer.Write(text ?? "");
            var bmp = new Bitmap(data.Width, data.Height);
            for (int y = 0; y < data.Height; y++)
                for (int x = 0; x < data.Width; x++)
                {
                    // Each pixel takes four bytes in blue, green, red, alpha order. For example,
                    // pixel (2, 1) of a 100-wide image starts at (1*100+2)*4 = 408.
                    int i = (y * data.Width + x) * 4;
                    bmp.SetPixel(x, y, Color.FromArgb(data.Pixels[i + 3], data.Pixels[i + 2], data.Pixels[i + 1], data.Pixels[i]));
                }
            return bmp;
        }
    }
}
