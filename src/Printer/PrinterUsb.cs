/*
 * Prints a ticket through a Windows printer driver with System.Drawing.Printing instead of raw
 * serial commands. imprimir keeps the Boletera in imp, sizes a custom page from the font, code and
 * optional logo heights, and then shows a preview or prints. The PrintPage handler imprimeTicket
 * reads the same imp and draws from top to bottom, moving one rectangle, areaPaint, down the page
 * after each part. A QR or barcode bitmap is generated each time a page is drawn, and the logo is
 * loaded only when rutaImagen contains "logo.".
 */
using BarcodeLib;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows.Forms;

namespace BoleteraPrirenix.Printer
{
    public class PrinterUsb
    {
        /// <summary>
        /// Set by imprimir. imprimeTicket and calcularAltoPapel read it, so it must be assigned
        /// before either of them runs.
        /// </summary>
        Boletera imp;

        private int anchoPapel { get; set; }
        public void imprimir(Boletera paramsImp)
        {
            imp = paramsImp;
            anchoPapel = imp.anchoPapel;
            PrintDocument printdoc = new PrintDocument();
            PrintPreviewDialog preview = new PrintPreviewDialog();
            printdoc.PrinterSettings.PrinterName = imp.impresoraNombre;
                
            if (imp.rutaImagen.Contains("logo."))
            {
                // PaperSize takes hundredths of an inch. Example: a one-line name and a two-line
                // address give 3 lines; with tamFont 10, tamCodigo 150, altoImagen 60 and tamPapel
                // 100, the height is 105 + 30 + 150 + 60 + 100 = 445.
                printdoc.DefaultPageSettings.PaperSize = new PaperSize("Boleto", anchoPapel, calcularAltoPapel(imp.tamFont, imp.tamCodigo, imp.altoImagen) + imp.tamPapel);
            }
            else
            {
                printdoc.DefaultPageSettings.PaperSize = new PaperSize("Boleto", anchoPapel, calcularAltoPapel(imp.tamFont, imp.tamCodigo)+ imp.tamPapel);
            }
                
            // With zero margins, drawing coordinates start at the edge of the page.
            printdoc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printdoc.PrintPage += new PrintPageEventHandler(imprimeTicket);

            if (imp.ver)
            {
                preview.Document = printdoc;
                // Show returns at once; the preview renders its page through the same
                // imprimeTicket handler.
                preview.Show();
            }
            else
            {
                printdoc.Print();
            }
        }

        private void imprimeTicket(object sender, PrintPageEventArgs e)
        {
            int qrSize = imp.tamCodigo;
            int fontSize = imp.tamFont;
            // Height of the legend box, less its extra 5. tamPapel 100 with tamFont 10 gives 90.
            int letraLeyenda = imp.tamPapel - fontSize;
            Font letraTitulo = new Font("consola", fontSize, FontStyle.Bold);
            // tamFont must be above 2 so that this size stays positive. Both fonts are built
            // before the try, so a failure here does not reach the MessageBox.
            Font letra = new Font("consola", fontSize - 2, FontStyle.Regular);
            string entrada = $"Entrada Fecha: {imp.entrada.ToString("dd/MM/yyyy")} - Hora: {imp.entrada.ToString("HH:mm")}";
            Rectangle areaPaint = new Rectangle(0, 10, anchoPapel, fontSize + 2);
            Image imgCode = null;
            Image imgLogo = null;

            try
            {
                string code = imp.codigo;

                if (imp.qrCode)
                {
                    imgCode = generarQR(code, qrSize);
                }
                else
                {
                    imgCode = generarBarcode(code, qrSize);
                }
                
                if (imp.rutaImagen.Contains("logo."))
                {
                    imgLogo = Image.FromFile(imp.rutaImagen);
                    // The logo is centred horizontally and drawn 15 below areaPaint's starting Y
                    // of 10, scaled to anchoImagen by altoImagen.
                    e.Graphics.DrawImage(imgLogo, (e.PageBounds.Width - imp.anchoImagen )/ 2, areaPaint.Y+15, imp.anchoImagen, imp.altoImagen);
                }
                
                if(imgLogo != null)
                {
                    // The logo is drawn altoImagen high, whatever its own pixel height.
                    areaPaint.Y += imp.altoImagen + 25;
                }

                if (imp.nombre.Length > 0)
                {
                    e.Graphics.DrawString(imp.nombre, letraTitulo, Brushes.Black, areaPaint, format("center"));
                    areaPaint.Y += fontSize + 7;
                    // The address box height is its line count times fontSize, plus 5; two lines
                    // at font 10 give 25. It is set only when a name is printed; otherwise the
                    // address keeps the starting height of fontSize + 2.
                    areaPaint.Height = contarSaltosLinea(imp.direccion) * fontSize + 5;
                }

                if (imp.direccion.Length > 0)
                {
                    e.Graphics.DrawString(imp.direccion, letra, Brushes.Black, areaPaint, format("center"));
                    areaPaint.Y += areaPaint.Height + 10;
                    areaPaint.Height = fontSize;
                }                   

                // The entry line is centred up to font size 12 and left-aligned above that. Y does
                // not advance after it, so the code image sits 15 below the top of this same box.
                if (fontSize <= 12)
                {
                    e.Graphics.DrawString(entrada, letra, Brushes.Black, areaPaint, format("center"));
                }
                else
                {
                    e.Graphics.DrawString(entrada, letra, Brushes.Black, areaPaint, format("left"));
                }                    

                if (imp.qrCode)
                {
                    // The QR is centred using the bitmap's own width but drawn as a qrSize square.
                    e.Graphics.DrawImage(imgCode, (e.PageBounds.Width - imgCode.Width) / 2, areaPaint.Y + 15, qrSize, qrSize);
                }
                else
                {
                    // The barcode is stretched to qrSize + 100 wide and qrSize / 2 high, then
                    // centred; qrSize 150 gives 250 by 75.
                    e.Graphics.DrawImage(imgCode, (e.PageBounds.Width - (qrSize + 100)) / 2 , areaPaint.Y + 15, qrSize + 100, qrSize / 2);
                }
                

                if (imp.qrCode)
                {
                    areaPaint.Y += qrSize + 15;
                }
                else
                {
                    // The advance matches each image's drawn height plus the 15 gap above it.
                    areaPaint.Y += (qrSize / 2) + 15;
                }
                
                areaPaint.Height = fontSize + 5;

                if (imp.mostrarNumeroCodigo)
                {
                    e.Graphics.DrawString(code, letra, Brushes.Black, areaPaint, format("center"));
                }
                

                areaPaint.Y += 15;
                areaPaint.Height = letraLeyenda + 5;
                e.Graphics.DrawString(imp.leyenda, letra, Brushes.Black, areaPaint, format("left"));
                
                // The footer moves by the legend box height minus 85. With tamPapel 100 and font
                // 10, the height is 95, so Y rises by 10. A box shorter than 85 moves the footer
                // upward.
                areaPaint.Y += areaPaint.Height - 85;
                areaPaint.Height = fontSize;
                e.Graphics.DrawString(imp.foot, letra, Brushes.Black, areaPaint, format("center"));
            } catch (Exception ex)
            {
                // Errors from code generation, logo loading or drawing are shown in a message box.
                // The page still ends with whatever was drawn before the error.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Releasing the logo also frees its file, so another logo can replace it.
                imgCode?.Dispose();
                imgLogo?.Dispose();
                letraTitulo.Dispose();
                letra.Dispose();
            }
        }

        /// <summary>
        /// An empty string counts as one line, so both the name and the address reserve at least
        /// one font height. A null string throws.
        /// </summary>
        private int contarSaltosLinea(string data)
        {
            // A CRLF pair counts as one break, so "a\r\nb" gives 2.
            return data.Count(f => f == '\n') + 1;
        }

        /// <summary>
        /// Any other value returns a default StringFormat, which is near-aligned on both axes.
        /// "center" also centres the text vertically inside the rectangle.
        /// </summary>
        private StringFormat format(string alignment)
        {
            StringFormat fm = new StringFormat();

            if(alignment == "center")
            {
                fm.Alignment = StringAlignment.Center;
                fm.LineAlignment = StringAlignment.Center;
            } else if(alignment == "left")
            {
                fm.Alignment = StringAlignment.Near;
                fm.LineAlignment = StringAlignment.Near;
            }
            else if (alignment == "right")
            {
                fm.Alignment = StringAlignment.Far;
                fm.LineAlignment = StringAlignment.Far;
            }

            return fm;
        }

        private int calcularAltoPapel(int fontHeight, int sizeQR)
        {
            int lineSpaces = (contarSaltosLinea(imp.nombre) + contarSaltosLinea(imp.direccion));
            // Example: 2 lines, fontHeight 10 and sizeQR 150 give 75 + 20 + 150 = 245, before
            // imprimir adds tamPapel.
            return 75 + (lineSpaces * fontHeight) + (sizeQR);
        }

        private int calcularAltoPapel(int fontHeight, int sizeQR, int altoLogo)
        {
            int lineSpaces = (contarSaltosLinea(imp.nombre) + contarSaltosLinea(imp.direccion));
            // The same sum as the version without a logo, but with a base of 105 instead of 75,
            // plus the logo's drawn height.
            return 105 + (lineSpaces * fontHeight) + (sizeQR) + altoLogo;
        }

        private Image generarQR(string info, int qrSize)
        {
            QrEncoder encode = new QrEncoder(ErrorCorrectionLevel.H);
            QrCode code = new QrCode();
            encode.TryEncode(info, out code);

            // The code is rendered at a fixed overall size of qrSize with no quiet zone around it,
            // black on white.
            GraphicsRenderer renderer = new GraphicsRenderer(new FixedCodeSize(qrSize, QuietZoneModules.Zero), Brushes.Black, Brushes.White);
            MemoryStream memoria = new MemoryStream();
            renderer.WriteToStream(code.Matrix, ImageFormat.Png, memoria);

            // The stream is left open, because a Bitmap built from a stream needs that stream for
            // the whole life of the image.
            return new Bitmap(memoria);
        }

        private Image generarBarcode(string info, int height)
        {
            Barcode barcode = new Barcode();

            int barcodeH = height*2;
            int barcodeW = height/4;
            Color colorFore = Color.Black;
            Color colorBack = Color.Transparent;

            // BarcodeLib takes width before height, so the image is requested height*2 wide and
            // height/4 high; 150 gives 300 by 37. imprimeTicket then stretches it to its own
            // drawing size.
            return barcode.Encode(TYPE.CODE128, info, colorFore, colorBack, barcodeH, barcodeW);
        }
    }
}
