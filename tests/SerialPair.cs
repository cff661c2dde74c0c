using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using BoleteraPrirenix.ConnectionCOM;

namespace BoleteraPrirenix.Tests
{
    /// <summary>
    /// A socat pty pair: the program's end opened as the program opens a COM port, and the end of
    /// the device that the test plays. Needs the ioctl shim in LD_PRELOAD, as test.sh sets it.
    /// </summary>
    public sealed class SerialPair : IDisposable
    {
        private readonly Process socat;
        private readonly StringBuilder received = new StringBuilder();
        public readonly SerialPort ProgramEnd;
        public readonly SerialPort DeviceEnd;

        public SerialPair(string name)
        {
            string a = Path.GetFullPath(name + ".program"), b = Path.GetFullPath(name + ".device");
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={a} pty,raw,echo=0,link={b}") { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(a) && File.Exists(b)); i++) Thread.Sleep(50);
            Connection con = new Connection();
            ProgramEnd = con.connection(a, 9600);
            DeviceEnd = con.connection(b, 9600);
            DeviceEnd.Encoding = Encoding.GetEncoding(28591);
        }

        /// <summary>What the device has received so far, waiting up to the timeout for the text.</summary>
        public string WaitFor(string text, int timeoutMs = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                // A test and its device's responder thread may both read: one at a time.
                lock (received)
                {
                    if (DeviceEnd.BytesToRead > 0) received.Append(DeviceEnd.ReadExisting());
                    if (text != null && received.ToString().Contains(text)) break;
                }
                Thread.Sleep(20);
            } while (watch.ElapsedMilliseconds < timeoutMs);
            lock (received) return received.ToString();
        }

        public void Dispose()
        {
            ProgramEnd.Dispose();
            DeviceEnd.Dispose();
            socat.Kill();
        }
    }
}
