// Stand-in for System.Management (WMI), which Mono does not implement. It answers the WQL query
// "SELECT * FROM Win32_<Class>" for the classes and properties the licensing code reads, from
// this Linux machine: Win32_Processor.ProcessorId from /proc/cpuinfo, Win32_BaseBoard.Product
// from /sys/class/dmi/id/board_name.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string m_query;

        public ManagementObjectSearcher(string queryString)
        {
            m_query = queryString;
        }

        /// <summary>
        /// One object for a class this stand-in knows, none for any other class.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            string className = m_query.Substring(m_query.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
            Dictionary<string, object> properties;
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    properties = new Dictionary<string, object> { { "ProcessorId", LinuxMachine.ProcessorId() } };
                    break;
                case "win32_baseboard":
                    properties = new Dictionary<string, object> { { "Product", LinuxMachine.Read("/sys/class/dmi/id/board_name") } };
                    break;
                default:
                    return new ManagementObjectCollection(new ManagementObject[0]);
            }

            return new ManagementObjectCollection(new[] { new ManagementObject(properties) });
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly ManagementObject[] m_objects;

        internal ManagementObjectCollection(ManagementObject[] objects)
        {
            m_objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return m_objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal ManagementObject(Dictionary<string, object> properties)
        {
            Properties = new PropertyDataCollection(properties);
        }

        public PropertyDataCollection Properties { get; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> m_properties;

        internal PropertyDataCollection(Dictionary<string, object> properties)
        {
            m_properties = properties;
        }

        /// <summary>
        /// Like WMI, a name the class does not have throws.
        /// </summary>
        public PropertyData this[string propertyName]
        {
            get
            {
                if (!m_properties.ContainsKey(propertyName))
                {
                    throw new ArgumentException("Not found: " + propertyName);
                }

                return new PropertyData(m_properties[propertyName]);
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    internal static class LinuxMachine
    {
        // CPUID leaf 1 EDX feature bits, in bit order, by their /proc/cpuinfo flag names.
        private static readonly string[] s_edxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        /// <summary>
        /// The first line of a file, trimmed; null when it cannot be read.
        /// </summary>
        internal static string Read(string path)
        {
            try
            {
                return File.ReadAllLines(path).FirstOrDefault()?.Trim();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// WMI's form: CPUID leaf 1 EDX (features) then EAX (signature), as 16 hex digits, rebuilt
        /// from the first processor in /proc/cpuinfo. Null when it names no x86 family.
        /// </summary>
        internal static string ProcessorId()
        {
            Dictionary<string, string> cpu = new Dictionary<string, string>();
            try
            {
                foreach (string line in File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim().Length > 0))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                    {
                        cpu[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            if (!cpu.ContainsKey("cpu family") || !cpu.ContainsKey("model") || !cpu.ContainsKey("stepping") || !cpu.ContainsKey("flags"))
            {
                return null;
            }

            int family = int.Parse(cpu["cpu family"], CultureInfo.InvariantCulture);
            int model = int.Parse(cpu["model"], CultureInfo.InvariantCulture);
            int stepping = int.Parse(cpu["stepping"], CultureInfo.InvariantCulture);
            uint eax = (uint)((stepping & 0xF) | (model & 0xF) << 4 | Math.Min(family, 0xF) << 8);
            if (family >= 0xF)
            {
                eax |= (uint)(family - 0xF) << 20;
            }

            if (family == 6 || family >= 0xF)
            {
                eax |= (uint)(model >> 4) << 16;
            }

            HashSet<string> flags = new HashSet<string>(cpu["flags"].Split(' '));
            uint edx = 0;
            for (int bit = 0; bit < 32; bit++)
            {
                if (s_edxFlags[bit] != null && flags.Contains(s_edxFlags[bit]))
                {
                    edx |= 1u << bit;
                }
            }

            return edx.ToString("X8") + eax.ToString("X8");
        }
    }
}
