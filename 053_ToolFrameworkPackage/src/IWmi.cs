/*
 * Declares a contract for WMI access: running queries in a namespace, reading properties off
 * returned ManagementObject results, splitting WMI paths apart and listing classes.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;
namespace ToolFrameworkPackage
{
    public interface IWmi
    {
        /// <summary>
        /// Pure wmi interface for convenience sake.
        /// </summary>
        List<ManagementObject> Execute(string query, string name_space = @"root\WMI");

        /// <summary>
        /// Gets the property value
        /// </summary>
        /// <returns>Specific property</returns>
        PropertyData GetProperty(ManagementObject wmi, string propertyname);

        T GetPropertyValue<T>(ManagementObject wmi, string propertyname);

        string GetNamespace(string wmipath);
        string GetClassName(string wmipath);
        List<string> GetClassNames(string wmiNamespace);

        /// <summary>
        /// Defaults to the local CIMV2 scope, unlike Execute, which defaults to the root\WMI
        /// namespace.
        /// </summary>
        Task<List<Dictionary<string, Object>>> GetInstances(string className, string scope = @"\\localhost\ROOT\CIMV2");
    }
}
