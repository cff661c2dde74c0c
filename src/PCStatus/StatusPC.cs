/*
 * Reads machine details: the IPv4 address of a network interface of a given type, and CPU
 * temperature readings taken through OpenHardwareMonitor. StatusPC acts as its own visitor, so
 * getSystemInfo passes itself to Computer.Accept and the traversal refreshes every hardware item
 * before any sensor is read.
 */
using OpenHardwareMonitor.Hardware;
using System.Net.Sockets;

namespace BoleteraPrirenix.PCStatus
{
    public class StatusPC : IVisitor
    {
        /// <summary>
        /// Only interfaces of the requested type that are up are scanned. Each IPv4 unicast address
        /// found overwrites the previous one, so the last match is returned, and an empty string is
        /// returned when there is none.
        /// </summary>
        public string getLocalIPAddress(System.Net.NetworkInformation.NetworkInterfaceType type)
        {
            string ip = "";
            foreach (System.Net.NetworkInformation.NetworkInterface item in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.NetworkInterfaceType == type && item.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
                {
                    foreach (System.Net.NetworkInformation.UnicastIPAddressInformation ip4 in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip4.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ip = ip4.Address.ToString();
                        }
                    }
                }
            }
            return ip;
        }

        public void VisitComputer(IComputer computer)
        {
            computer.Traverse(this);
        }

        /// <summary>
        /// The item is updated before its sub-hardware is visited, so every level of the tree holds
        /// fresh values when getSystemInfo reads the sensors.
        /// </summary>
        public void VisitHardware(IHardware hardware)
        {
            hardware.Update();
            foreach (IHardware subHardware in hardware.SubHardware) subHardware.Accept(this);
        }

        public void VisitSensor(ISensor sensor) { }
        public void VisitParameter(IParameter parameter) { }

        public string getSystemInfo()
        {
            string temperature = "";
            Computer computer = new Computer();
            computer.Open();
            computer.CPUEnabled = true;
            computer.Accept(this);
            // Only the first CPU found is read, and the break ends the scan even if that CPU has
            // no temperature sensor. Each temperature sensor adds a line such as "   > name: value
            // C"; with no CPU or no such sensor the result is an empty string.
            for (int d = 0; d < computer.Hardware.Length; d++)
            {
                if (computer.Hardware[d].HardwareType == HardwareType.CPU)
                {
                    for (int i = 0; i < computer.Hardware[d].Sensors.Length; i++)
                    {
                        if (computer.Hardware[d].Sensors[i].SensorType == SensorType.Temperature)
                        {
                            temperature += "   > " + computer.Hardware[d].Sensors[i].Name + ": " + computer.Hardware[d].Sensors[i].Value.ToString() + " C" + "\n";
                        }
                    }
                    break;
                }
            }
            computer.Close();
            return temperature;
        }
    }
}
