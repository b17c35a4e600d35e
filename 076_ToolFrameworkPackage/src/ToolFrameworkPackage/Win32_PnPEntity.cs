/*
 * Runs WQL queries against the local root\CIMV2 WMI namespace and yields each result object
 * wrapped in a Win32_PnPEntity_Instance. Each query method connects a new scope per call. Because
 * they are iterators, no query runs until enumeration starts, and the searcher and result
 * enumerator are disposed when enumeration ends. Lookup by device ID escapes backslashes and
 * single quotes before placing the ID inside the WHERE clause.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace ToolFrameworkPackage
{
    public class Win32_PnPEntity
    {
        public static IEnumerable<Win32_PnPEntity_Instance> GetInstances() => GetInstances("SELECT * FROM Win32_PnPEntity");

        public static IEnumerable<Win32_PnPEntity_Instance> GetInstances(string wql)
        {
            ManagementScope scope = GetCIMV2Scope();
            ObjectQuery query = new ObjectQuery(wql);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            using (var results = searcher.Get().GetEnumerator())
                while (results.MoveNext())
                {
                    ManagementObject mo = results.Current as ManagementObject;
                    // Results that are not ManagementObject instances are skipped rather than
                    // yielding wrappers around null.
                    if (mo == null)
                        continue;
                    yield return new Win32_PnPEntity_Instance(mo);
                }
        }

        public static IEnumerable<Win32_PnPEntity_Instance> GetInstancesByID(String deviceID)
        {
            ManagementScope scope = Win32_PnPEntity.GetCIMV2Scope();
            // WQL string literals treat backslash as an escape, so an ID such as A\B is sent as
            // A\\B and a quote as \'.
            ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE deviceID = '" + Win32_PnPEntity.NormaliseBackslashes(deviceID).Replace("'", @"\'") + "'");
            using (var searcher = new ManagementObjectSearcher(scope, query))
            using (var results = searcher.Get().GetEnumerator())
                while (results.MoveNext())
                {
                    ManagementObject mo = results.Current as ManagementObject;
                    if (mo == null)
                        continue;
                    yield return new Win32_PnPEntity_Instance(mo);
                }
        }

        public static ManagementScope GetCIMV2Scope()
        {
            const string subKeyPath = @"SYSTEM\CurrentControlSet\Control\Class\{540b947e-8b40-45bc-a8a2-6a0b894cbda2}";
            // The scope path is the local root\CIMV2 namespace, and Connect is called
            // before the scope is handed to a searcher.
            ManagementScope scope = new ManagementScope(@"\\.\root\CIMV2");
            scope.Connect();
            return scope;
        }

        //Function to normalise a string to make sure the backslash ( '\') is doubled.
        private static String NormaliseBackslashes(String theString)
        {
            // A string that already holds a doubled backslash is treated as escaped and returned
            // as is; otherwise every single backslash is doubled.
            if (theString.Contains(@"\\"))
            {
                return theString;
            }
            else
                return theString.Replace(@"\", @"\\");
        }
    }
}
