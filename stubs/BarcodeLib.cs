// Stand-in for BarcodeLib (not served by NuGet): the one call that Printer/PrinterUsb.cs makes.
// It hands on to ZXing.Net, so the image is a real Code 128 of the given text.
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    public enum TYPE { CODE128 }

    public class Barcode
    {
        /// <summary>
        /// ZXing widens the image to the code's own width when the asked width is smaller.
        /// </summary>
        public Image Encode(TYPE type, string data, Color foreColor, Color backColor, int height, int width)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, PureBarcode = true },
                Renderer = new BitmapRenderer { Foreground = foreColor, Background = backColor }
            };
            return writer.Write(data);
        }
    }
}
