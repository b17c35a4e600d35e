/*
 * Reads BIOS setting instances from a WMI namespace through System.Management and wraps each one
 * in a CYBEZO_BiosEnumeration, which copies seven properties into strings once, at construction.
 * GetBIOSEnumerations runs the query lazily and yields one wrapper per returned object. GetPorts
 * adds a visibility and name filter on top of that stream to keep only port-related entries.
 * Absent values become empty strings and unreadable ones become "~", so callers compare strings
 * without null checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;

namespace CYBEZO
{
    public class CYBEZO_BiosEnumeration
    {
        /// <summary>
        /// Used only by the constructor's reads. Every property is copied out before the
        /// constructor returns, so later reads never touch the WMI object.
        /// </summary>
        private readonly ManagementBaseObject mbo;
        public string Name { get; private set; }
        public string CurrentValue { get; private set; }
        public string Active { get; private set; }
        public string Value { get; private set; }
        public string DisplayInUI { get; private set; }
        public string Path { get; private set; }
        public string InstanceName { get; private set; }

        public CYBEZO_BiosEnumeration(ManagementBaseObject mbo)
        {
            this.mbo = mbo;
            this.Name = GetProperty("Name");
            this.CurrentValue = GetProperty("CurrentValue");
            this.Active = GetProperty("Active");
            this.Value = GetProperty("Value");
            this.DisplayInUI = GetProperty("DisplayInUI");
            this.Path = GetProperty("Path");
            this.InstanceName = GetProperty("InstanceName");
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(Name)} = {Name}");
            sb.AppendLine($"{nameof(CurrentValue)} = {CurrentValue}");
            sb.AppendLine($"{nameof(Active)} = {Active}");
            sb.AppendLine($"{nameof(DisplayInUI)} = {DisplayInUI}");
            sb.AppendLine($"{nameof(Path)} = {Path}");
            sb.AppendLine($"{nameof(InstanceName)} = {InstanceName}");
            sb.AppendLine($"{nameof(Value)} = {Value}");
            return sb.ToString();
        }

        /// <summary>
        /// Turns a lookup into a non-null string. It returns empty for a null object or name, and
        /// "~" when the indexer throws, which System.Management does for a property the class
        /// lacks.
        /// </summary>
        private string GetProperty(string name)
        {
            try
            {
                if (this.mbo == null || string.IsNullOrEmpty(name))
                {
                    return string.Empty;
                }
                else
                {
                    return ToString(this.mbo[name]);
                }
            }
            catch
            {
                return "~";
            }
        }

        /// <summary>
        /// Static overload used by GetProperty. A null WMI value, such as an unset property,
        /// becomes an empty string rather than null.
        /// </summary>
        private static string ToString(object mo)
        {
            if (mo == null)
            {
                return string.Empty;
            }
            else
            {
                return mo.ToString() ?? string.Empty;
            }
        }
    }

    public class HPInstrumentedBios
    {
        /// <summary>
        /// Lazy iterator: the query runs on the first MoveNext. The searcher is disposed when
        /// enumeration finishes or the enumerator is disposed, so each new enumeration queries
        /// again.
        /// </summary>
        public static IEnumerable<CYBEZO_BiosEnumeration> GetBIOSEnumerations()
        {
            using ManagementObjectSearcher searcher = new(@"\ROOT\IXVEVO\InstrumentedBios", "SELECT * FROM CYBEZO_BiosEnumeration");
            foreach (ManagementBaseObject mbo in searcher.Get())
            {
                yield return new CYBEZO_BiosEnumeration(mbo);
            }
        }

        /// <summary>
        /// Keeps entries whose DisplayInUI is not exactly "0" and whose Name matches a port
        /// pattern, ignoring case. Because empty and "~" differ from "0", entries with unreadable
        /// DisplayInUI still pass. The prefixes end in a space, so "Usb Port 3" matches a prefix,
        /// while "USB Ports" matches only through its own Equals test.
        /// </summary>
        public static IEnumerable<CYBEZO_BiosEnumeration> GetPorts()
        {
            foreach (CYBEZO_BiosEnumeration port in GetBIOSEnumerations().Where((port) => port.DisplayInUI != "0" && (
                    port.Name.StartsWith("Usb Port ", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.StartsWith("Rear USB Port ", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.StartsWith("Front USB Port ", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.StartsWith("Left USB Port ", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.StartsWith("Right USB Port ", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.Contains("USB Type-C", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.Contains("Thunderbolt Type-C", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.Equals("USB Ports", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.Equals("Front USB Ports", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.Equals("Rear USB Ports", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.Equals("Left USB Ports", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.Equals("Right USB Ports", StringComparison.InvariantCultureIgnoreCase) ||
                    port.Name.Equals("Internal USB Ports", StringComparison.InvariantCultureIgnoreCase)
                    )))
            {
                yield return port;
            }
        }
    }
}
