/*
 * xUnit tests drive MonitorPLC and frmPrincipal against a WebApi instance and check the web state,
 * the serial traffic and the ticket table.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BoleteraPrirenix.DBSQLite;
using BoleteraPrirenix.DBSQLite.TBConfiguracion;
using BoleteraPrirenix.PLC;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BoleteraPrirenix.Tests
{
    public class WebServerTests : WorkingDirectory
    {
        /// <summary>
        /// xUnit makes a new class instance per test, so each test gets its own monitor.
        /// </summary>
        private readonly MonitorPLC monitor = new MonitorPLC();

        public WebServerTests()
        {
            // Base constructors run first, so this configuration load already happens inside the
            // fresh working directory.
            new MethodConfiguracion().obtConfiguracion();
        }

        [Fact] // jobs 23 and 24
        public void AVirtualTicketIsRegisteredOnTheWebServer()
        {
            using (WebApi api = new WebApi(20))
            {
                string code = monitor.obtBoletoVirtual(api.Ip, true);

                Assert.True(api.WaitFor(s => s["boletos"].Any(b => (string)b["boleto"] == code && (string)b["terminal"] == "U")));
            }
        }

        [Fact] // job 22
        public void APressGivesATicketOnlyWhileASpaceIsFree()
        {
            // Exactly one free space: the first press should use it up and the second should be
            // refused.
            using (WebApi api = new WebApi(1))
            using (SerialPair plc = new SerialPair("plc"))
            using (SerialPair printer = new SerialPair("printer"))
            {
                // The monitor runs on its own thread so the test can keep writing to the device
                // end and reading the output.
                Thread thrPLC = new Thread(() => monitor.initMonitor(plc.ProgramEnd, printer.ProgramEnd, "Prirenix", "no", "no", "A", "qr",
                    false, false, 0, false, false, api.Ip, 0, true, false, false));
                thrPLC.Start();

                plc.DeviceEnd.Write("BOTON");
                Assert.Contains("abrir", plc.WaitFor("abrir"));
                Assert.Contains("Folio 1 - A", printer.WaitFor("Folio 1 - A"));
                Assert.True(api.WaitFor(s => (int)s["espaciosDisponibles"] == 0));

                plc.DeviceEnd.Write("BOTON");
                // With zero spaces the printer must show no second folio within 3000 ms, and the
                // ticket table must still hold a single row.
                Assert.DoesNotContain("Folio 2", printer.WaitFor("Folio 2", 3000));
                Assert.Single(new DBBoletos().getData());

                // Stopped as iniciar stops it, a press with a space free again gives nothing.
                thrPLC.Interrupt();
                thrPLC.Abort(100);
                thrPLC.Join();
                JObject state = api.State;
                state["espaciosDisponibles"] = 1;
                // Edits the same file State reads, freeing a space again while the monitor thread
                // is stopped.
                File.WriteAllText("webapi.json", state.ToString());
                plc.DeviceEnd.Write("BOTON");
                Assert.DoesNotContain("Folio 2", printer.WaitFor("Folio 2", 3000));
                // WaitFor(null, 0) returns everything the PLC end received so far, so a single
                // match means only the first press opened.
                Assert.Single(Regex.Matches(plc.WaitFor(null, 0), "abrir"));
            }
        }

        [Fact] // job 21
        public void AnActiveWebPassEntersOnceAndOthersAreRefused()
        {
            // Without a message loop here, the form's awaits resume on the thread pool.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            using (WebApi api = new WebApi(5))
            using (SerialPair plc = new SerialPair("plc"))
            using (frmPrincipal form = new frmPrincipal())
            {
                // Reads a private field of the form by reflection.
                T field<T>(string name) => (T)typeof(frmPrincipal).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                typeof(frmPrincipal).GetField("portPLC", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, plc.ProgramEnd);
                field<TextBox>("txtIpServidor").Text = api.Ip;
                field<RadioButton>("rbRelevador1").Checked = true;
                field<CheckBox>("chbValidarVehiculoAdentro").Checked = true;
                field<CheckBox>("chbRegMovPensiones").Checked = true;
                field<CheckBox>("chkValidarEspacios").Checked = true;
                MethodInfo validarServidorWeb = typeof(frmPrincipal).GetMethod("validarServidorWeb", BindingFlags.NonPublic | BindingFlags.Instance);
                // Calls the private validarServidorWeb with a plate, waits 1.5 s, then counts
                // "1011" in all PLC output so far; the count is cumulative, not per call.
                Func<string, int> relaysAfter = pension =>
                {
                    validarServidorWeb.Invoke(form, new object[] { pension });
                    Thread.Sleep(1500);
                    return Regex.Matches(plc.WaitFor(null, 0), "1011").Count;
                };

                // Lowercase "w-100" is expected to match the active pass W-100 and open once.
                Assert.Equal(1, relaysAfter("w-100"));
                Assert.True(api.WaitFor(s => (string)s["pensiones"][0]["estadoDonde"] == "adentro" && s["movimientos"].Count() == 1 && (int)s["espaciosDisponibles"] == 4));
                // W-100 again (already adentro), the suspended W-300 and the unknown W-999 must
                // add nothing, so the count stays at 1.
                Assert.Equal(1, relaysAfter("W-100"));
                Assert.Equal(1, relaysAfter("W-300"));
                Assert.Equal(1, relaysAfter("W-999"));
            }
        }
    }
}
