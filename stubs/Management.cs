// Stand-in for System.Management (WMI), which has no service on this machine: the one query the
// programs ask, "Select * From Win32_processor", answered with this machine's processor, whose
// ProcessorID is built as WMI builds it from CPUID leaf 1 (feature flags EDX, then signature EAX),
// here read off /proc/cpuinfo.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
public class ManagementObjectSearcher
{
    readonly string query;

    public ManagementObjectSearcher(string queryString) { query = queryString; }

    public ManagementObjectCollection Get()
    {
        if (!string.Equals(query, "Select * From Win32_processor", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException(query);
        var processor = new ManagementObject();
        processor.Properties["ProcessorId"] = ProcessorId();
        return new ManagementObjectCollection { processor };
    }

    static string ProcessorId()
    {
        var info = new Dictionary<string, string>();
        foreach (string line in File.ReadLines("/proc/cpuinfo"))
        {
            int colon = line.IndexOf(':');
            if (line.Trim() == "") break;
            if (colon > 0) info[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
        }
        int Number(string key)
        {
            int n;
            string value;
            info.TryGetValue(key, out value);
            int.TryParse(value, out n);
            return n;
        }
        int family = Number("cpu family"), model = Number("model"), stepping = Number("stepping");
        int eax = stepping & 0xF | (model & 0xF) << 4 | Math.Min(family, 15) << 8 | (model >> 4 & 0xF) << 16 | Math.Max(family - 15, 0) << 20;
        string[] edxFlags = "fpu vme de pse tsc msr pae mce cx8 apic - sep mtrr pge mca cmov pat pse36 pn clflush - dts acpi mmx fxsr sse sse2 ss ht tm ia64 pbe".Split(' ');
        string flags;
        info.TryGetValue("flags", out flags);
        flags = " " + flags + " ";
        uint edx = 0;
        for (int bit = 0; bit < 32; bit++)
            if (flags.Contains(" " + edxFlags[bit] + " ")) edx |= 1u << bit;
        return edx.ToString("X8") + eax.ToString("X8");
    }
}

public class ManagementObjectCollection : List<ManagementObject>
{
}

public class ManagementObject
{
    // WMI names properties without regard to case.
    internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

    public object this[string propertyName] { get { return Properties[propertyName]; } }
}
}
