// Stand-in for Gma.QrCodeNet (not served by NuGet): the members that Printer/PrinterUsb.cs calls.
// The encoding is handed on to ZXing.Net; the renderer draws its modules at a fixed size.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZxLevel = ZXing.QrCode.Internal.ErrorCorrectionLevel;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel { L, M, Q, H }

    public class QrCode
    {
        /// <summary>Dark modules are true; empty until an encoding succeeds.</summary>
        public bool[,] Matrix { get; internal set; } = new bool[0, 0];
    }

    public class QrEncoder
    {
        private static readonly ZxLevel[] levels = { ZxLevel.L, ZxLevel.M, ZxLevel.Q, ZxLevel.H };
        private readonly ErrorCorrectionLevel level;

        public QrEncoder(ErrorCorrectionLevel level)
        {
            this.level = level;
        }

        public bool TryEncode(string content, out QrCode qrCode)
        {
            qrCode = new QrCode();
            try
            {
                var matrix = ZXing.QrCode.Internal.Encoder.encode(content, levels[(int)level]).Matrix;
                bool[,] modules = new bool[matrix.Width, matrix.Height];
                for (int x = 0; x < matrix.Width; x++)
                    for (int y = 0; y < matrix.Height; y++)
                        modules[x, y] = matrix[x, y] == 1;
                qrCode.Matrix = modules;
                return true;
            }
            catch (WriterException)
            {
                return false;
            }
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules { Zero = 0, Two = 2, Four = 4 }

    public class FixedCodeSize
    {
        public FixedCodeSize(int qrCodeWidth, QuietZoneModules quietZone)
        {
            QrCodeWidth = qrCodeWidth;
            QuietZone = quietZone;
        }

        public int QrCodeWidth { get; private set; }
        public QuietZoneModules QuietZone { get; private set; }
    }

    public class GraphicsRenderer
    {
        private readonly FixedCodeSize size;
        private readonly Brush dark;
        private readonly Brush light;

        public GraphicsRenderer(FixedCodeSize size, Brush dark, Brush light)
        {
            this.size = size;
            this.dark = dark;
            this.light = light;
        }

        /// <summary>
        /// Draws the matrix centred in a square of QrCodeWidth pixels, each module a whole number
        /// of pixels, and writes the picture in the given format.
        /// </summary>
        public void WriteToStream(bool[,] matrix, ImageFormat format, Stream stream)
        {
            int width = size.QrCodeWidth;
            int quiet = (int)size.QuietZone;
            int count = matrix.GetLength(0);
            int module = Math.Max(1, width / (count + 2 * quiet));
            int offset = (width - module * count) / 2;
            using (Bitmap bitmap = new Bitmap(width, width))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(light, 0, 0, width, width);
                for (int x = 0; x < count; x++)
                    for (int y = 0; y < count; y++)
                        if (matrix[x, y])
                            g.FillRectangle(dark, offset + x * module, offset + y * module, module, module);
                bitmap.Save(stream, format);
            }
        }
    }
}
