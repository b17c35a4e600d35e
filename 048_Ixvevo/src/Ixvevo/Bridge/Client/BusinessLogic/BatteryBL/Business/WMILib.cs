/*
 * Runs a WQL query through a CIM session on the local machine and turns each returned instance
 * into a JSON object in a JArray. With property "*", every instance property is copied. Otherwise
 * only the comma-separated names are kept, and a missing or null value becomes JSON null. An
 * exception stops the work and appends one object with an ERROR message, so callers must look for
 * that key, because nothing is thrown.
 */
using Microsoft.Management.Infrastructure;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business
{
    public class WMILib
    {
        public static JArray GetWmiData(string property = "*", string wmiClass = "Win32_PnPSignedDriver", string filter = "", string wmiNamespace = @"root\cimv2")
        {
            var rtn = new JArray();
            try
            {
                // The filter goes into the WHERE clause exactly as given. For example, property
                // "Name", class Win32_Battery and filter "Status='OK'" give SELECT Name FROM
                // Win32_Battery WHERE Status='OK'.
                var query = !string.IsNullOrWhiteSpace(filter) ? $"SELECT {property} FROM {wmiClass} WHERE {filter}" : "SELECT " + property + " FROM " + wmiClass;
                // A null computer name opens the session on the local machine.
                var cimSession = CimSession.Create(null);

                var cimInstances = cimSession.QueryInstances(wmiNamespace, "WQL", query);
                foreach (var instance in cimInstances)
                {
                    var jObject = new JObject();
                    // Trimming lets a padded " * " also mean all properties.
                    if (property.Trim() == "*")
                    {
                        foreach (var instanceProperty in instance.CimInstanceProperties)
                        {
                            jObject[instanceProperty.Name] = instanceProperty.Value != null ? JToken.FromObject(instanceProperty.Value) : JValue.CreateNull();
                        }
                    }
                    else
                    {
                        var propertyNames = property.Split(',');
                        foreach (var propertyName in propertyNames)
                        {
                            var trimmedName = propertyName.Trim();
                            // A name the instance does not have gives null here, and that null is
                            // then stored as JSON null, so it does not fail.
                            var cimProperty = (CimProperty)instance.CimInstanceProperties[trimmedName];
                            jObject[trimmedName] = cimProperty != null && cimProperty.Value != null ? JToken.FromObject(cimProperty.Value) : JValue.CreateNull();
                        }
                    }

                    rtn.Add(jObject);
                }
            }
            catch (Exception ex)
            {
                // Objects added before the failure stay in the array, so the ERROR object can come
                // after partial results.
                rtn.Add(new JObject { ["ERROR"] = ex.Message });
            }

            return rtn;
        }
    }
}
