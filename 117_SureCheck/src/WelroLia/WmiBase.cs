/*
 * Reads one property from every instance of a WMI class in the ROOT\CIMV2 namespace and returns
 * one string per instance. The public methods name a class and a property. GetInstanceProperty
 * builds a SELECT * query, GetWmiInstances runs it, GetWmiInstanceProperties takes each instance's
 * property collection, and GetPropertyValue reads the value. Each step on this path catches its
 * own exceptions and turns them into null, an empty sequence or an empty string, so callers get
 * empty results rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace WelroLia
{
    
    public static class WmiBase
    {
        /// <summary>
        /// The computer system product UUID.
        /// This is the universal unique identifier number for a computer based on the motherboard SMBIOS UUID
        /// </summary>
        public static IEnumerable<string> GetComputerSystemProductUuids()
        {
            return GetInstanceProperty("Win32_ComputerSystemProduct", "UUID");
        }

        /// <summary>
        /// This method returns a value that would help to identify the maker of the machine
        /// </summary>
        public static IEnumerable<string> GetComputerSystemManufacturers()
        {
            return GetInstanceProperty("Win32_ComputerSystem", "Manufacturer");
        }

        /// <summary>
        /// This method gets the caption text for the currently installed operating system
        /// </summary>
        public static IEnumerable<string> GetOperatingSystemCaptions()
        {
            return GetInstanceProperty("Win32_OperatingSystem", "Caption");
        }

        /// <summary>
        /// Alternative route through ManagementClass.GetInstances. Because it is an iterator,
        /// nothing runs until the caller enumerates it, and any exception then reaches the caller,
        /// since nothing here catches it.
        /// </summary>
        private static IEnumerable<string> GetInstancePropertyAlt(string path, string propertyName)
        {
            ManagementClass theClass = new ManagementClass(path);
            ManagementObjectCollection collection = theClass.GetInstances();

            if (collection != null && collection.Count > 0)
            {
                foreach (var item in collection)
                {
                    yield return item[propertyName].ToString();
                }
            }
        }

        /// <summary>
        /// The catch covers only building the query and checking the count; the Select is deferred,
        /// so GetPropertyValue runs when the caller enumerates, and it catches its own errors.
        /// </summary>
        private static IEnumerable<string> GetInstanceProperty(string path, string propertyName)
        {
            try
            {
                string q = "SELECT * FROM " + path;
                var properties = GetWmiInstanceProperties(@"\ROOT\CIMV2", q);
                // Count() enumerates the instance properties once to test for an empty result
                // before the Select is returned.
                if (properties == null || properties.Count() == 0)
                {
                    return Enumerable.Empty<string>();
                }

                return properties.Select(i => GetPropertyValue(i, propertyName));
            }
            catch
            {
                return Enumerable.Empty<string>();
            }
        }

        private static string GetPropertyValue(PropertyDataCollection instance, string propertyName)
        {
            try
            {
                var property = instance[propertyName];
                // A missing property or a null value becomes an empty string, so each instance
                // still produces one entry in the result.
                if (property == null || property.Value == null)
                    return string.Empty;
                else
                    return property.Value.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        private static IEnumerable<PropertyDataCollection> GetWmiInstanceProperties(string path, string query)
        {
            try
            {
                var instances = GetWmiInstances(path, query);
                if (instances == null || instances.Count == 0)
                {
                    return Enumerable.Empty<PropertyDataCollection>();
                }

                // Cast is needed because ManagementObjectCollection is a non-generic collection.
                return instances.Cast<ManagementBaseObject>().Select(s => s.Properties);
            }
            catch
            {
                return Enumerable.Empty<PropertyDataCollection>();
            }
        }

        /// <summary>
        /// Returns null on any failure to build the scope or run the query;
        /// GetWmiInstanceProperties treats null the same as an empty result.
        /// </summary>
        private static ManagementObjectCollection GetWmiInstances(string path, string q)
        {
            try
            {
                var scope = new ManagementScope(path);
                var query = new ObjectQuery(q);
                var mos = new ManagementObjectSearcher(scope, query);
                return mos.Get();
            }
            catch
            {
                return null;
            }
        }
    }
}
