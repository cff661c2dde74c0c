/*
 * Prints real tickets through CUPS and reads them back as text from the PDFs that cups-pdf writes.
 * The ticket helper fills a Boletera from the seed settings, and pdfWith polls the PDF folder
 * until a file holds a given text. One test prints directly through PrinterUsb; the other runs the
 * PLC monitor over a pseudo-serial pair, presses the button and checks the stored ticket, the
 * barrier and the printed footer.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using BoleteraPrirenix.DBSQLite;
using BoleteraPrirenix.DBSQLite.TBConfiguracion;
using BoleteraPrirenix.PLC;
using BoleteraPrirenix.Printer;
using Xunit;

namespace BoleteraPrirenix.Tests
{
    /// <summary>Prints through CUPS to the cups-pdf queue POS104, which writes to PDF/ in the user's home.</summary>
    public class UsbPrinterTests : WorkingDirectory
    {
        /// <summary>
        /// The user's home directory is the sixth colon-separated field of their /etc/passwd line,
        /// and cups-pdf writes under PDF in it.
        /// </summary>
        private static readonly string pdfFolder = Path.Combine(File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5], "PDF");
        private readonly MonitorPLC monitor = new MonitorPLC();

        /// <summary>The ticket as validarCamposImpresoraUSB fills it from the seed settings.</summary>
        private Boletera ticket(string code)
        {
            TBConfiguracion conf = new MethodConfiguracion().obtConfiguracion();
            return new Boletera
            {
                impresoraNombre = conf.generalImpresoraNombre, anchoPapel = conf.generalAnchoPapel, tamPapel = conf.generalTamPapel,
                tamFont = conf.generalTamFont, tamCodigo = conf.generalTamCodigo, rutaImagen = "None",
                anchoImagen = conf.generalAnchoImagen, altoImagen = conf.generalAltoImagen, nombre = conf.boletoNombre,
                direccion = conf.boletoDireccion, leyenda = conf.boletoLeyenda, serie = "B", entrada = DateTime.Now,
                qrCode = true, codigo = code, foot = "Folio 7 - B", ipServidor = "", mostrarNumeroCodigo = true
            };
        }

        /// <summary>The text of the PDF that the queue writes with the given text, or "" after 30 s.</summary>
        private static string pdfWith(string text)
        {
            // 150 tries 200 ms apart give the 30 s; only PDFs written in the last five minutes are
            // read, each through pdftotext to standard output, and the first one holding the text
            // is returned.
            for (int i = 0; i < 150; i++)
            {
                Thread.Sleep(200);
                foreach (FileInfo pdf in Directory.Exists(pdfFolder) ? new DirectoryInfo(pdfFolder).GetFiles("*.pdf").Where(f => f.LastWriteTime > DateTime.Now.AddMinutes(-5)).ToArray() : new FileInfo[0])
                {
                    Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", $"\"{pdf.FullName}\" -") { RedirectStandardOutput = true, UseShellExecute = false });
                    string page = pdftotext.StandardOutput.ReadToEnd();
                    if (page.Contains(text)) return page;
                }
            }
            return "";
        }

        [Fact] // job 10
        public void ATestTicketReachesTheQueueWithEveryPart()
        {
            // Folio 7 and series B match the footer that ticket() sets.
            string code = monitor.getInfoCode(DateTime.Now, 7, "B");

            Boletera boletera = ticket(code);
            Directory.CreateDirectory("images");
            // The logo is drawn at the configured 200x80 whatever its own size.
            new Bitmap(200, 400).Save("images/logo.png", ImageFormat.Png);
            boletera.rutaImagen = "images/logo.png";
            boletera.anchoImagen = 200;
            boletera.altoImagen = 80;

            new PrinterUsb().imprimir(boletera);

            string page = pdfWith(code);
            Assert.Contains("Prirenix", page);
            // "Calle Ejemplo" and the disclaimer come from the seed address and legend that
            // ticket() copies.
            Assert.Contains("Calle Ejemplo", page);
            Assert.Contains("Entrada Fecha:", page);
            Assert.Contains(code, page);
            Assert.Contains("No nos hacemos responsables de nada.", page);
            Assert.Contains("Folio 7 - B", page);
        }

        [Fact] // job 8
        public void AButtonPressPrintsOnTheSpoolerStoresTheTicketAndOpensTheBarrier()
        {
            using (SerialPair plc = new SerialPair("plc"))
            {
                Boletera boletera = ticket("");
                // This initMonitor overload takes the Boletera; with an empty code the monitor
                // makes its own, and with an empty database it is folio 1.
                Thread thrPLC = new Thread(() => monitor.initMonitor(plc.ProgramEnd, boletera));
                thrPLC.Start();

                plc.DeviceEnd.Write("BOTON");

                Assert.Contains("abrir", plc.WaitFor("abrir", 15000));
                TBBoletos stored = new DBBoletos().getData().Single();
                Assert.Equal(1, stored.folio);
                string page = pdfWith(stored.boleto);
                Assert.Contains("Folio 1 - B", page);

                // A short read is let go, and a press that carries data adds it to the footer.
                plc.DeviceEnd.Write("OK");
                Thread.Sleep(1000);
                plc.DeviceEnd.Write("BOTON 0042");
                // Polls up to 75 times 200 ms, 15 s, for the second "abrir", since the buffer
                // keeps every reply.
                for (int i = 0; i < 75 && Regex.Matches(plc.WaitFor(null, 0), "abrir").Count < 2; i++) Thread.Sleep(200);
                // Closing the port ends the loop, without aborting the thread inside a serial call.
                plc.ProgramEnd.Close();
                thrPLC.Join();
                // The press data 0042 is appended to the footer after the series.
                Assert.Contains("Folio 2 - B 0042", pdfWith("Folio 2 - B 0042"));
            }
        }
    }
}
