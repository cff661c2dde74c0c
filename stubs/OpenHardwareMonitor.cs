// Stand-in for the OpenHardwareMonitor library (not served by NuGet): only the members that
// PCStatus/StatusPC.cs calls. The CPU's temperature sensors are read from what Linux exposes
// under /sys/class/hwmon (coretemp, k10temp, zenpower, cpu_thermal).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace OpenHardwareMonitor.Hardware
{
    public enum HardwareType { CPU }

    public enum SensorType { Temperature }

    public interface IVisitor
    {
        void VisitComputer(IComputer computer);
        void VisitHardware(IHardware hardware);
        void VisitSensor(ISensor sensor);
        void VisitParameter(IParameter parameter);
    }

    public interface IComputer
    {
        void Traverse(IVisitor visitor);
    }

    public interface IParameter { }

    public interface ISensor
    {
        SensorType SensorType { get; }
        string Name { get; }
        float? Value { get; }
    }

    public interface IHardware
    {
        HardwareType HardwareType { get; }
        IHardware[] SubHardware { get; }
        ISensor[] Sensors { get; }
        void Update();
        void Accept(IVisitor visitor);
    }

    public class Computer : IComputer
    {
        private IHardware[] cpus = new IHardware[0];

        public bool CPUEnabled { get; set; }

        public IHardware[] Hardware { get { return CPUEnabled ? cpus : new IHardware[0]; } }

        /// <summary>
        /// Open makes one CPU without detection, even with CPUEnabled false; the real library
        /// builds a CPU group only when CPUEnabled is set.
        /// </summary>
        public void Open() { cpus = new IHardware[] { new Cpu() }; }

        public void Close() { cpus = new IHardware[0]; }

        public void Accept(IVisitor visitor) { visitor.VisitComputer(this); }

        public void Traverse(IVisitor visitor)
        {
            foreach (IHardware hardware in Hardware) hardware.Accept(visitor);
        }
    }

    internal class Cpu : IHardware
    {
        private static readonly string[] cpuDrivers = { "coretemp", "k10temp", "zenpower", "cpu_thermal" };

        public HardwareType HardwareType { get { return HardwareType.CPU; } }
        public IHardware[] SubHardware { get { return new IHardware[0]; } }
        /// <summary>
        /// Sensors stays empty until Update, which replaces them with new objects; the real library
        /// makes them when it opens and Update refreshes their values.
        /// </summary>
        public ISensor[] Sensors { get; private set; } = new ISensor[0];

        public void Accept(IVisitor visitor) { visitor.VisitHardware(this); }

        /// <summary>Reads every tempN_input (millidegrees) of the CPU's hwmon devices.</summary>
        public void Update()
        {
            List<ISensor> sensors = new List<ISensor>();
            string root = "/sys/class/hwmon";
            if (Directory.Exists(root))
            {
                foreach (string dir in Directory.GetDirectories(root).OrderBy(d => d))
                {
                    string driver = File.Exists(Path.Combine(dir, "name")) ? File.ReadAllText(Path.Combine(dir, "name")).Trim() : "";
                    if (!cpuDrivers.Contains(driver)) continue;
                    foreach (string input in Directory.GetFiles(dir, "temp*_input").OrderBy(f => f))
                    {
                        string label = input.Replace("_input", "_label");
                        string name = File.Exists(label) ? File.ReadAllText(label).Trim() : Path.GetFileName(input).Replace("_input", "");
                        float milli;
                        float? value = float.TryParse(File.ReadAllText(input).Trim(), out milli) ? milli / 1000f : (float?)null;
                        sensors.Add(new Sensor(name, value));
                    }
                }
            }
            Sensors = sensors.ToArray();
        }
    }

    internal class Sensor : ISensor
    {
        public Sensor(string name, float? value) { Name = name; Value = value; }

        public SensorType SensorType { get { return SensorType.Temperature; } }
        public string Name { get; private set; }
        public float? Value { get; private set; }
    }
}
