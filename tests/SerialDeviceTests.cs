/*
 * Drives MonitorPLC's serial loop end to end over pseudo-terminal pairs, with the test playing the
 * PLC and a background thread playing the printer. The PLC side writes a press such as "BOTON" and
 * reads back "abrir"; the printer thread answers the monitor's status requests according to the
 * paper and ticketTaken flags that a test sets before or during the run. Other tests press the
 * main form's virtual button, print a report and send a console command.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BoleteraPrirenix.DBSQLite;
using BoleteraPrirenix.DBSQLite.TBConfiguracion;
using BoleteraPrirenix.PLC;
using BoleteraPrirenix.Printer;
using Xunit;

namespace BoleteraPrirenix.Tests
{
    public class SerialDeviceTests : WorkingDirectory, IDisposable
    {
        private readonly MethodConfiguracion mConf = new MethodConfiguracion();
        private readonly DBBoletos db = new DBBoletos();
        private readonly MonitorPLC monitor = new MonitorPLC();
        private readonly SerialPair plc;
        private readonly SerialPair printer;
        private Thread thrPLC;
        private Thread thrPrinter;
        /// <summary>
        /// Read by the responder thread while the test thread sets them, hence volatile.
        /// </summary>
        private volatile bool paper = true;
        private volatile bool ticketTaken = true;
        private volatile bool stopping = false;

        public SerialDeviceTests()
        {
            plc = new SerialPair("plc");
            printer = new SerialPair("printer");
            mConf.obtConfiguracion();
        }

        /// <summary>
        /// Closing the PLC's port ends the monitor loop, as any exception does: aborting a thread
        /// inside Mono's serial calls can abort the whole runtime.
        /// </summary>
        public void Dispose()
        {
            plc.Dispose();
            // Bounded so a monitor that does not stop cannot hang the test run.
            thrPLC?.Join(5000);
            // The responder stops only after the monitor has ended, so none of the monitor's last
            // requests goes unanswered, and the printer port closes last because the responder
            // reads through it.
            stopping = true;
            thrPrinter?.Join();
            printer.Dispose();
        }

        /// <summary>Starts monitoring as iniciar does, with the printer answering its status requests.</summary>
        private void startMonitor(bool takeTicket, bool statusPaper, string ip = "")
        {
            thrPrinter = new Thread(() =>
            {
                int answered = 0;
                while (!stopping)
                {
                    // WaitFor returns everything received since the pair opened, so answered, the
                    // index just past the last request served, keeps an old request from being
                    // served again, and request + 2 < Length waits for the status byte; a request
                    // at index 10 with its byte is served and sets answered to 13.
                    string text = printer.WaitFor("\u0010\u0004", 100);
                    int request = text.LastIndexOf("\u0010\u0004");
                    // Each request is answered once, as the printer does.
                    if (request >= answered && request + 2 < text.Length)
                    {
                        answered = request + 3;
                        char status = text[request + 2];
                        // A status byte of 4 gets 18 while paper is set and 114 otherwise; a
                        // status byte of 1 gets 146 only while ticketTaken is set and is otherwise
                        // left unanswered.
                        if (status == '\u0004') printer.DeviceEnd.Write(new[] { (byte)(paper ? 18 : 114) }, 0, 1);
                        if (status == '\u0001' && ticketTaken) printer.DeviceEnd.Write(new byte[] { 146 }, 0, 1);
                    }
                }
            });
            thrPrinter.Start();
            // The legend and series given here are what the tests find in the printout, as in
            // "Folio 42 - B"; the flag after ip is set only when an ip is given.
            thrPLC = new Thread(() => monitor.initMonitor(plc.ProgramEnd, printer.ProgramEnd, "Prirenix", "Calle 1", "Leyenda", "B", "qr",
                takeTicket, statusPaper, 0, false, false, ip, 0, ip.Length > 0, false, true));
            thrPLC.Start();
        }

        [Fact] // job 7
        public void AButtonPressPrintsTheNextTicketStoresItAndOpensTheBarrier()
        {
            // A last folio of 41 makes the press print folio 42, whose code ends in series 01 and
            // folio 00042.
            db.insertInfo("20240105100000100041", "2024-01-05 10:00:00.00", 41);
            int pulsos = mConf.obtPulsos();
            startMonitor(false, false);

            plc.DeviceEnd.Write("BOTON");

            Assert.Contains("abrir", plc.WaitFor("abrir"));
            TBBoletos ticket = db.getData().Last();
            Assert.Equal(42, ticket.folio);
            string printed = printer.WaitFor("Folio 42 - B");
            Assert.Contains("Folio 42 - B", printed);
            Assert.Contains(ticket.boleto, printed);
            Assert.Equal("01" + "00042", ticket.boleto.Substring(13));
            Assert.Equal(pulsos + 1, mConf.obtPulsos());

            // A short read is let go, and a press that carries data adds it under the legend.
            plc.DeviceEnd.Write("OK");
            // The pause keeps "OK" and the next press in separate reads.
            Thread.Sleep(1000);
            plc.DeviceEnd.Write("BOTON 0042");
            Assert.Contains("Leyenda\n0042", printer.WaitFor("Folio 43 - B"));
            Thread.Sleep(500);
            // With no text and no timeout WaitFor reads once; since the buffer keeps everything,
            // two "abrir" means one per press and none for "OK".
            Assert.Equal(2, Regex.Matches(plc.WaitFor(null, 0), "abrir").Count);
        }

        [Fact]
        public void WithoutPaperNothingIsPrintedStoredOrOpened()
        {
            paper = false;
            using (WebApi api = new WebApi(1))
            {
                startMonitor(false, true, api.Ip);

                plc.DeviceEnd.Write("BOTON");

                // The responder reports no paper, so within 2.5 s no ticket reaches the printer,
                // the PLC receives nothing and no ticket is stored.
                Assert.DoesNotContain("Folio", printer.WaitFor("Folio", 2500));
                Assert.Equal("", plc.WaitFor(null, 100));
                Assert.Null(db.getData());
                // With spaces validated, the free space is kept for a ticket that was not given.
                Assert.Equal(1, (int)api.State["espaciosDisponibles"]);
            }
        }

        [Fact]
        public void WithTakeTicketCheckingTheBarrierOpensOnlyOnceTheTicketIsTaken()
        {
            ticketTaken = false;
            startMonitor(true, true);

            plc.DeviceEnd.Write("BOTON");

            Assert.Contains("Folio 1 - B", printer.WaitFor("Folio 1 - B"));
            // While ticketTaken is false the monitor's status requests go unanswered and the
            // barrier stays shut; setting it lets the next request through.
            Assert.DoesNotContain("abrir", plc.WaitFor("abrir", 1500));
            ticketTaken = true;
            Assert.Contains("abrir", plc.WaitFor("abrir"));
        }

        [Fact] // job 9
        public void TheVirtualButtonConnectsThePortsAndGivesATicketEachClick()
        {
            // Keeps the form from installing a Windows Forms synchronization context on the test
            // thread when it is created.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The test's program ends are closed so the form can open the same pty links by the
            // paths typed into its combo boxes.
            plc.ProgramEnd.Close();
            printer.ProgramEnd.Close();
            using (frmPrincipal form = new frmPrincipal())
            {
                T field<T>(string name) => (T)typeof(frmPrincipal).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                field<ComboBox>("cmbPuertoCOMPLC").Text = Path.GetFullPath("plc.program");
                field<ComboBox>("cmbBaudratePLC").Text = "9600";
                field<ComboBox>("cmbPortCOMPrinter").Text = Path.GetFullPath("printer.program");
                field<ComboBox>("cmbBaudratePrinter").Text = "9600";
                field<ComboBox>("cbmSerie").Text = "A";
                MethodInfo click = typeof(frmPrincipal).GetMethod("btnImprimirVirtual_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // On a background thread: an error message would wait there for its OK.
                Thread clicks = new Thread(() =>
                {
                    click.Invoke(form, new object[] { null, EventArgs.Empty });
                    click.Invoke(form, new object[] { null, EventArgs.Empty });
                }) { IsBackground = true };
                clicks.Start();

                Assert.True(clicks.Join(15000));
                // Two clicks give two tickets: the second is folio 2 of series A, and the PLC sees
                // one "abrir" for each.
                Assert.Contains("Folio 2 - A", printer.WaitFor("Folio 2 - A"));
                Assert.Equal(2, Regex.Matches(plc.WaitFor(null, 0), "abrir").Count);
            }
        }

        [Fact] // job 13
        public void TheReportPrintsTheCountsOfItsRange()
        {
            db.insertInfo("A1", "2024-01-05 10:00:00.00", 1);
            db.insertInfo("A2", "2024-01-05 11:00:00.00", 2);
            db.insertInfo("A3", "2024-01-06 10:00:00.00", 3);

            new KP532().printReport(printer.ProgramEnd, "Prirenix", "Calle 1", "A", true, false, true, "2024-01-05", "2024-01-05");

            // Only tickets 1 and 2 fall on 2024-01-05, while the total since the beginning counts
            // all three.
            string report = printer.WaitFor("principio - 3");
            Assert.Contains("Boletos emitidos desde el 05/01/2024 hasta el 05/01/2024 - 2", report);
            Assert.Contains("Total de boletos emitidos desde el principio - 3", report);
            Assert.Contains("Revisa el estado del papel: SI", report);
        }

        [Fact] // job 4
        public async Task AConsoleCommandReturnsThePlcReply()
        {
            // The device answers only 100 ms after the command reaches it, so enviarComando must
            // wait for the reply, which comes back as sent, line end included.
            Task device = Task.Run(() =>
            {
                plc.WaitFor("estado");
                Thread.Sleep(100);
                plc.DeviceEnd.Write("OK estado\r\n");
            });

            string reply = await monitor.enviarComando(plc.ProgramEnd, "estado");

            await device;
            Assert.Equal("OK estado\r\n", reply);
        }
    }
}
