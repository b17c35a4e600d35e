// Stands in for Windows WMI (System.Management): the WMI classes this Linux machine can answer,
// each read from where Linux keeps the fact. A class with no source here has no instances.
using System.Collections.Generic;

namespace System.Management
{
    internal static partial class LinuxMachine
    {
        private sealed class WmiClass
        {
            internal string Namespace;
            internal string Name;
            internal List<PropertyData> Schema;
            internal Func<IEnumerable<Dictionary<string, object>>> Source;
        }

        private static readonly Dictionary<string, WmiClass> Classes = new Dictionary<string, WmiClass>(StringComparer.OrdinalIgnoreCase);

        private static void Define(string ns, string name, string schema, Func<IEnumerable<Dictionary<string, object>>> source)
        {
            List<PropertyData> properties = new List<PropertyData>();
            foreach (string entry in schema.Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Split(':');
                bool isArray = parts[1].EndsWith("[]", StringComparison.Ordinal);
                CimType type = (CimType)Enum.Parse(typeof(CimType), isArray ? parts[1].Substring(0, parts[1].Length - 2) : parts[1]);
                properties.Add(new PropertyData(parts[0], type, isArray, null));
            }
            ns = ns.ToLowerInvariant();
            Classes[ns + ":" + name] = new WmiClass { Namespace = ns, Name = name, Schema = properties, Source = source };
        }

        private static WmiClass Find(string namespacePath, string className)
        {
            WmiClass found;
            Classes.TryGetValue(namespacePath + ":" + className, out found);
            return found;
        }

        internal static IEnumerable<ManagementObject> Instances(string namespacePath, string className)
        {
            WmiClass wmiClass = Find(namespacePath, className);
            if (wmiClass == null)
            {
                yield break;
            }
            foreach (Dictionary<string, object> values in wmiClass.Source())
            {
                ManagementObject instance = new ManagementObject(namespacePath, wmiClass.Name);
                foreach (PropertyData property in wmiClass.Schema)
                {
                    object value;
                    values.TryGetValue(property.Name, out value);
                    instance.Properties.Add(new PropertyData(property.Name, property.Type, property.IsArray,
                        WmiTypes.Coerce(value, property.Type, property.IsArray)));
                }
                yield return instance;
            }
        }

        internal static void AddClassProperties(ManagementClass managementClass)
        {
            WmiClass wmiClass = Find(managementClass.NamespacePath, managementClass.ClassName ?? string.Empty);
            if (wmiClass == null)
            {
                return;
            }
            foreach (PropertyData property in wmiClass.Schema)
            {
                managementClass.Properties.Add(new PropertyData(property.Name, property.Type, property.IsArray, null));
            }
        }
    }
}
