/*
 * Wraps serial-port access: list port names, open a port with both buffers emptied, write text or
 * bytes, read whatever is buffered, and close. The class keeps no state, so the SerialPort that
 * connection returns must be passed to every later call.
 */
using System.IO.Ports;

namespace BoleteraPrirenix.ConnectionCOM
{
    public class Connection
    {
        public string[] getPortsName()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// A newly built port is never open yet, so Open always runs here and throws if the port is
        /// missing or busy.
        /// </summary>
        public SerialPort connection(string com, int baudrate)
        {
            SerialPort port = new SerialPort(com, baudrate);
            if (!port.IsOpen)
            {
                port.Open();
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
            }
            return port;
        }

        public void closePort(SerialPort port)
        {
            if (port.IsOpen)
            {
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
                port.Dispose();
                port.Close();
            }
        }

        public void writePort(SerialPort port, string data)
        {
            port.Write(data);
        }

        public void writePort(SerialPort port, byte[] data)
        {
            port.Write(data, 0, data.Length);
        }

        public string readPort(SerialPort port)
        {
            return port.ReadExisting();
        }
    }
}
