/*
 * Reads single WMI property values as strings. Each public getter passes a property name from
 * Strings to QueryWmiPropertyValues. That method builds a path and runs a query through FirstQuery
 * and GetWmiObjectsWithProperties, then maps each returned object to one string. A failure while
 * building or running the query becomes an empty sequence, and a missing property becomes an empty
 * string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace SureCheckApi.Packets
{
    public static class WmiBase
    {
        /// <summary>
        /// All three getters query the namespace named by Strings.CimRoot and differ only in the
        /// property they read.
        /// </summary>
        public static IEnumerable<string> GetComputerSystemProductUuids()
        {
            return QueryWmiPropertyValues(
                Strings.CimRoot,
                Strings.UUID_cp
            );
        }

        public static IEnumerable<string> GetComputerSystemManufacturers()
        {
            return QueryWmiPropertyValues(
                Strings.CimRoot,
                Strings.Manufacturer_cs
            );
        }

        public static IEnumerable<string> GetOperatingSystemCaptions()
        {
            return QueryWmiPropertyValues(
                Strings.CimRoot,
                Strings.Caption_os
            );
        }

        private static IEnumerable<string> QueryWmiInstancesPropertyValues(string path, string propertyName)
        {
            using(var classs = new ManagementClass(path))
            using(var instances = classs.GetInstances())
            {
                if(instances != null && instances.Count > 0)
                {
                    using(var enumer = instances.GetEnumerator())
                        while(enumer.MoveNext())
                        {
                            var innerEnu = (ManagementBaseObject)enumer.Current;
                            yield return innerEnu[propertyName].ToString();
                        }
                }

            }
        }

        /// <summary>
        /// Count() walks the results once to test for emptiness. The Select is deferred, so
        /// ExtractPropertyValue runs as the caller enumerates, after this method and its try have
        /// returned.
        /// </summary>
        private static IEnumerable<string> QueryWmiPropertyValues(string wmiNs, string propertyName)
        {
            try
            {
                string path = Strings.wmi + wmiNs;

                IEnumerable<System.Management.PropertyDataCollection> firstQuery = FirstQuery(Strings.SELECT_asterik, path);

                if(firstQuery == null || firstQuery.Count() == 0)
                {
                    return Enumerable.Empty<string>();
                }
                return firstQuery.Select(p => ExtractPropertyValue(p, propertyName));
            }
            catch
            {
                return Enumerable.Empty<string>();
            }
        }
        /// <summary>
        /// A missing property, a null value or an indexer failure all yield an empty string, so
        /// every WMI object still contributes one entry.
        /// </summary>
        private static string ExtractPropertyValue(System.Management.PropertyDataCollection props, string propertyName)
        {
            try
            {
                var prop = props[propertyName];
                if(prop == null || prop.Value == null)
                {
                    return string.Empty;
                }
                return prop.Value.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// GetWmiObjectsWithProperties uses the first argument as the ManagementScope and the
        /// second as the query text. A null or empty collection gives an empty sequence; otherwise
        /// each object's Properties collection is projected lazily.
        /// </summary>
        private static IEnumerable<System.Management.PropertyDataCollection> FirstQuery(string nameSpace, string path)
        {
            try
            {
                var results = GetWmiObjectsWithProperties(nameSpace, path);
                if(results == null || results.Count == 0)
                {
                    return Enumerable.Empty<System.Management.PropertyDataCollection>();
                }
                return results
                    .Cast<System.Management.ManagementBaseObject>()
                    .Select(r => r.Properties);
            }
            catch
            {
                return Enumerable.Empty<System.Management.PropertyDataCollection>();
            }
        }
        /// <summary>
        /// Any exception while building the scope or running Get returns null, which FirstQuery
        /// treats like an empty result.
        /// </summary>
        private static System.Management.ManagementObjectCollection GetWmiObjectsWithProperties(string nameSpace, string path)
        {
            try
            {
                var scope = new System.Management.ManagementScope(nameSpace);
                var query = new System.Management.ObjectQuery(path);
                var searcher = new System.Management.ManagementObjectSearcher(scope, query);
                return searcher.Get();
            }
            catch
            {
                return null;
            }
        }
    }
}
