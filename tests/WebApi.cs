/*
 * Integration tests run the program's monitor and main form against a Python web API started on a
 * local port, with serial pairs for the PLC and printer. The API's state is seeded from a JSON
 * file and read back from another, both in the per-test working directory. Assertions poll that
 * state and the bytes seen on the serial ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace BoleteraPrirenix.Tests
{
    /// <summary>The web API stand-in (stubs/webapi.py) on a free port, its state in the working directory.</summary>
    public sealed class WebApi : IDisposable
    {
        private readonly Process server;
        public readonly string Ip;

        public WebApi(int espaciosDisponibles)
        {
            // The seed has a total of 20 spaces, no tickets or movements, and two passes: W-100
            // Activo and W-300 Suspendido, both afuera.
            File.WriteAllText("webapi-seed.json", new JObject
            {
                ["espacioTotal"] = 20, ["espaciosDisponibles"] = espaciosDisponibles, ["boletos"] = new JArray(), ["movimientos"] = new JArray(),
                ["pensiones"] = JArray.Parse("[{'idPension': 1, 'pension': 'W-100', 'estado': 'Activo', 'estadoDonde': 'afuera'}," +
                                             " {'idPension': 2, 'pension': 'W-300', 'estado': 'Suspendido', 'estadoDonde': 'afuera'}]")
            }.ToString());
            // Binding to port 0 makes the OS choose a free port; stopping the listener releases it
            // so the Python process can bind the same number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Resolves the script four directories above the test assembly's folder.
            string script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(WebApi).Assembly.Location), "../../../../stubs/webapi.py"));
            server = Process.Start("python3", $"\"{script}\" webapi-seed.json webapi.json {port}");
            Ip = "127.0.0.1:" + port;
            // Retries a connection up to 100 times, 50 ms apart, until the server accepts; after
            // that the constructor returns without throwing.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) { Thread.Sleep(50); }
            }
        }

        /// <summary>
        /// Reparses webapi.json on every access; File.ReadAllText throws if the file does not exist
        /// yet.
        /// </summary>
        public JObject State { get { return JObject.Parse(File.ReadAllText("webapi.json")); } }

        /// <summary>Polls the state until the condition holds, for up to five seconds.</summary>
        public bool WaitFor(Func<JObject, bool> condition)
        {
            for (int i = 0; i < 100; i++)
            {
                // The existence check keeps polling until the file appears instead of throwing;
                // 100 rounds of 50 ms give the five seconds.
                if (File.Exists("webapi.json") && condition(State)) return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public void Dispose()
        {
            server.Kill();
        }
    }
}
