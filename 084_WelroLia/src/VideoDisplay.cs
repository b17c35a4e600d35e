/*
 * Queries WMI for Win32_VideoController instances and wraps each one's properties in a string
 * dictionary keyed by lowercased property name. A few of those properties are exposed as strings,
 * and IsDiscreteGraphics classifies the adapter from its PCI vendor prefix and memory size. If the
 * query throws, Discover returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;


namespace WelroLia
{
    public class VideoDisplay
    {
        public string AdapterRAM => GetValue("adapterram");     // UInt32
        public string PnpDeviceId => GetValue("pnpdeviceid");   // String
        public string Caption => GetValue("caption"); // String
        /// <summary>
        /// The keys are lowercase, so GetValue lookups must use lowercase names. Null WMI values
        /// are stored as empty strings.
        /// </summary>
        Dictionary<string, string> wmiPayload = new();

        public bool IsDiscreteGraphics()
        {
            // Vendor checks run before the RAM test, so an Intel device is never discrete and an
            // NVidia device always is. For other devices, RAM must exceed 1073741824 bytes:
            // 2147483648 passes, while exactly 1 GB does not. A non-numeric AdapterRAM string
            // makes Convert.ToUInt32 throw.
            if (String.IsNullOrEmpty(PnpDeviceId) || String.IsNullOrEmpty(AdapterRAM))
                return false;
            if(PnpDeviceId.StartsWith(@"PCI\VEN_8086")) // Intel
                return false;
            else if (PnpDeviceId.StartsWith(@"PCI\VEN_10DE")) // NVidia
                return true;
            else if ((Convert.ToUInt32(AdapterRAM) > (1024 * 1024 * 1024))) // more than one GB
                return true;
            return false;
        }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, wmiPayload.Select(v => v.Key + " = " + v.Value));
        }

        private string GetValue(string name)
        {
            // A missing key yields an empty string, which IsDiscreteGraphics treats as unknown and
            // answers false.
            if(wmiPayload.ContainsKey(name))
                return wmiPayload[name];
            return "";
        }


        public VideoDisplay(PropertyDataCollection wmiCollection)
        {
            // Dictionary.Add throws on a duplicate key, so two properties whose names differ only
            // in case would fail construction.
            foreach (PropertyData p in wmiCollection)
                wmiPayload.Add(p.Name.ToLowerInvariant(), p.Value?.ToString() ?? "");
        }

        private static List<PropertyDataCollection> GetWMIProperties(string scope, string query)
        {
            // Any exception from the searcher is caught and discarded, and the method falls
            // through to an empty list.
            try
            {
                return new ManagementObjectSearcher(scope, query).Get().Cast<ManagementBaseObject>().Select(s => s.Properties).ToList();
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
            return new List<PropertyDataCollection>();
        }

        public static IEnumerable<VideoDisplay> Discover()
        {
            var @out = new List<VideoDisplay>();
            // Creates one VideoDisplay per returned controller instance.
            foreach (PropertyDataCollection properties in GetWMIProperties(@"\ROOT\CIMV2", "SELECT * from Win32_VideoController"))
            {
                var display = new VideoDisplay(properties);
                @out.Add(display);
            }
            return @out;
        }

    }
}
