using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK;
using Newtonsoft.Json.Linq;
using System;
using System.Management;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
/// <summary>
/// Runs WQL queries through System.Management and returns the rows as JSON.
/// </summary>
public class WMILib
{
    /// <summary>
    /// Retrieves WMI data from a specified class, namespace, and optional filter.
    /// </summary>
    /// <remarks>If an exception occurs during data retrieval, the method includes an error message in the
    /// returned  list as a JObject with a single property, "WMIException", containing the exception message.</remarks>
    /// <param name="property">The property to retrieve from the WMI class. Defaults to "*", which retrieves all properties.</param>
    /// <param name="wmiClass">The name of the WMI class to query. Defaults to "Win32_PnPSignedDriver".</param>
    /// <param name="filter">An optional WQL (WMI Query Language) filter to apply to the query. If specified, only rows matching the filter are
    /// returned.</param>
    /// <param name="wmiNamespace">The WMI namespace to query. Defaults to "root\cimv2", which is the default namespace for most WMI classes.</param>
    /// <returns>A <see cref="JArray"/> containing the WMI data as JSON objects. Each JSON object represents a row of data
    /// from the WMI class.</returns>
    public static JArray GetWmiData(string property = "*", string wmiClass = "Win32_PnPSignedDriver", string filter = "", string wmiNamespace = @"root\cimv2")
    {
        JArray jsonArray = new JArray();

        try
        {
            // The property, class and filter values are placed into the query text unchanged.
            string queryString = !string.IsNullOrWhiteSpace(filter)
                ? $"SELECT {property} FROM {wmiClass} WHERE {filter}"
                : "SELECT " + property + " FROM " + wmiClass;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmiNamespace, queryString))
            {
                foreach (ManagementObject queryObjItem in searcher.Get())
                {
                    JObject jsonObject = new JObject();

                    // With "*", every property of each object is copied. Otherwise only the named
                    // comma-separated properties are copied, and an unknown name throws into the
                    // catch below.
                    if (property.Trim() == "*")
                    {
                        foreach (PropertyData wmiProp in queryObjItem.Properties)
                        {
                            jsonObject[wmiProp.Name] = wmiProp.Value != null ? JToken.FromObject(wmiProp.Value) : JValue.CreateNull();
                           
                        }
                    }
                    else
                    {
                        foreach (var prop in property.Split(','))
                        {
                            var key = prop.Trim();
                            
                            jsonObject[key] = queryObjItem[key] != null ? JToken.FromObject(queryObjItem[key]) : JValue.CreateNull();
                        }
                    }

                    jsonArray.Add(jsonObject);
                   
                }
            }
        }
        catch (Exception ex)
        {
            // On failure the array still holds any rows read so far, plus a final WMIException
            // object, so callers must check for that key.
            JObject errorObject = new JObject
            { 
              
                ["WMIException"] = ex.Message,
                
            };
            jsonArray.Add(errorObject);
           
        }

        return jsonArray;
    }

}
}
