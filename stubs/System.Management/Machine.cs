// Stands in for Windows WMI (System.Management): the machine WMI would describe. It is read from a
// machine description, machine.json beside this assembly or the file named by the environment
// variable WMI_MACHINE_DESCRIPTION:
//   { "root\\cimv2": { "Win32_Battery": { "types": { "BatteryStatus": "UInt16", ... },
//                                          "instances": [ { "DeviceID": "...", ... }, ... ],
//                                          "methods": { "Name": { "ReturnValue": 0, ... } } } } }
// "types" gives the CIM type of a property ("UInt8[]" for an array); a property without one is a
// String, Boolean or SInt32 after its JSON value. An instance may name its own "__CLASS" (a
// subclass). A method holds its out parameters, or a list of { "in": {...}, "out": {...} } cases
// of which the first whose "in" values match the call answers.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Management
{
    internal static class Machine
    {
        internal const string Variable = "WMI_MACHINE_DESCRIPTION";

        private static readonly object Gate = new object();
        private static string loadedPath;
        private static DateTime loadedTime;
        private static Dictionary<string, Dictionary<string, Json>> namespaces;

        private static Dictionary<string, Dictionary<string, Json>> Namespaces
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(Variable);
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Path.GetDirectoryName(typeof(Machine).Assembly.Location) ?? string.Empty, "machine.json");
                }
                lock (Gate)
                {
                    if (!File.Exists(path))
                    {
                        throw new ManagementException(ManagementStatus.Failed);
                    }
                    DateTime time = File.GetLastWriteTimeUtc(path);
                    if (path != loadedPath || time != loadedTime)
                    {
                        Dictionary<string, Dictionary<string, Json>> read = new Dictionary<string, Dictionary<string, Json>>();
                        foreach (KeyValuePair<string, Json> ns in Json.Parse(File.ReadAllText(path)).Members)
                        {
                            Dictionary<string, Json> classes = new Dictionary<string, Json>(StringComparer.OrdinalIgnoreCase);
                            foreach (KeyValuePair<string, Json> wmiClass in ns.Value.Members)
                            {
                                wmiClass.Value.Name = wmiClass.Key;
                                classes[wmiClass.Key] = wmiClass.Value;
                            }
                            read[WmiNames.Normalise(ns.Key)] = classes;
                        }
                        namespaces = read;
                        loadedPath = path;
                        loadedTime = time;
                    }
                    return namespaces;
                }
            }
        }

        // As WMI: a namespace the machine lacks is an invalid namespace, a class it lacks an
        // invalid class.
        private static Json Class(string namespacePath, string className)
        {
            Dictionary<string, Json> classes;
            if (!Namespaces.TryGetValue(namespacePath, out classes))
            {
                throw new ManagementException(ManagementStatus.InvalidNamespace);
            }
            Json wmiClass;
            if (string.IsNullOrEmpty(className) || !classes.TryGetValue(className, out wmiClass))
            {
                throw new ManagementException(ManagementStatus.InvalidClass);
            }
            return wmiClass;
        }

        internal static List<ManagementObject> Instances(string namespacePath, string className)
        {
            Json wmiClass = Class(namespacePath, className);
            List<Json> rows = wmiClass["instances"]?.Items ?? new List<Json>();
            List<string> schema = new List<string>();
            foreach (Json row in rows)
            {
                foreach (KeyValuePair<string, Json> member in row.Members)
                {
                    if (member.Key != "__CLASS" && !schema.Exists(p => string.Equals(p, member.Key, StringComparison.OrdinalIgnoreCase)))
                    {
                        schema.Add(member.Key);
                    }
                }
            }
            List<ManagementObject> result = new List<ManagementObject>();
            foreach (Json row in rows)
            {
                ManagementObject instance = new ManagementObject(namespacePath, (string)row["__CLASS"]?.Value ?? wmiClass.Name);
                foreach (string property in schema)
                {
                    instance.Properties.Add(Property(wmiClass, property, row[property]));
                }
                result.Add(instance);
            }
            return result;
        }

        internal static void AddClassProperties(ManagementClass managementClass)
        {
            foreach (ManagementObject instance in Instances(managementClass.NamespacePath, managementClass.ClassName))
            {
                foreach (PropertyData data in instance.Properties)
                {
                    managementClass.Properties.Add(new PropertyData(data.Name, data.Type, data.IsArray, null));
                }
                return;
            }
        }

        internal static ManagementBaseObject Invoke(ManagementObject target, string methodName, ManagementBaseObject inParameters)
        {
            Json wmiClass = Class(target.NamespacePath, target.ClassName);
            Json method = wmiClass["methods"]?[methodName];
            if (method == null)
            {
                throw new ManagementException(ManagementStatus.InvalidMethod);
            }
            Json answer = method;
            if (method.Items != null)
            {
                answer = method.Items.Find(c => Matches(c["in"], inParameters))?["out"];
                if (answer == null)
                {
                    throw new ManagementException(ManagementStatus.InvalidParameter);
                }
            }
            return Embedded(wmiClass, target.NamespacePath, "__PARAMETERS", answer);
        }

        private static bool Matches(Json expected, ManagementBaseObject inParameters)
        {
            if (expected == null)
            {
                return true;
            }
            foreach (KeyValuePair<string, Json> member in expected.Members)
            {
                PropertyData given = inParameters?.Properties.Find(member.Key);
                if (given == null || !string.Equals(Convert.ToString(given.Value, CultureInfo.InvariantCulture),
                        Convert.ToString(member.Value.Value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }
            return true;
        }

        private static ManagementBaseObject Embedded(Json wmiClass, string namespacePath, string className, Json value)
        {
            ManagementBaseObject result = new ManagementBaseObject(namespacePath, (string)value["__CLASS"]?.Value ?? className, false);
            foreach (KeyValuePair<string, Json> member in value.Members)
            {
                if (member.Key != "__CLASS")
                {
                    result.Properties.Add(Property(wmiClass, member.Key, member.Value));
                }
            }
            return result;
        }

        private static PropertyData Property(Json wmiClass, string name, Json value)
        {
            string typeName = (string)wmiClass["types"]?[name]?.Value;
            bool isArray = typeName != null ? typeName.EndsWith("[]", StringComparison.Ordinal) : value?.Items != null;
            CimType type;
            if (typeName != null)
            {
                type = (CimType)Enum.Parse(typeof(CimType), isArray ? typeName.Substring(0, typeName.Length - 2) : typeName, true);
            }
            else
            {
                object sample = isArray ? (value.Items.Count > 0 ? value.Items[0].Value : null) : value?.Value;
                type = sample is bool ? CimType.Boolean : sample is long ? CimType.SInt32 : sample is double ? CimType.Real64
                    : (value?.Members != null ? CimType.Object : CimType.String);
            }
            object plain;
            if (value == null || (value.Items == null && value.Members == null && value.Value == null))
            {
                plain = null;
            }
            else if (type == CimType.Object && value.Members != null)
            {
                plain = Embedded(wmiClass, string.Empty, name, value);
            }
            else if (isArray)
            {
                plain = value.Items?.ConvertAll(i => i.Value) ?? (object)new List<object> { value.Value };
            }
            else
            {
                plain = value.Value;
            }
            return new PropertyData(name, type, isArray, WmiTypes.Coerce(plain, type, isArray));
        }
    }

    // The JSON of the description: an object (Members, in order), an array (Items) or a value
    // (string, long, double, bool or null). Name: a class's name as the description spells it.
    internal sealed class Json
    {
        internal List<KeyValuePair<string, Json>> Members;
        internal List<Json> Items;
        internal object Value;
        internal string Name;

        internal Json this[string name]
        {
            get
            {
                if (Members != null)
                {
                    foreach (KeyValuePair<string, Json> member in Members)
                    {
                        if (string.Equals(member.Key, name, StringComparison.OrdinalIgnoreCase))
                        {
                            return member.Value;
                        }
                    }
                }
                return null;
            }
        }

        internal static Json Parse(string text)
        {
            int position = 0;
            Json result = Read(text, ref position);
            Skip(text, ref position);
            if (position != text.Length)
            {
                throw Fault(position);
            }
            return result;
        }

        private static Exception Fault(int position) =>
            new FormatException("Machine description: bad JSON at character " + position.ToString(CultureInfo.InvariantCulture));

        private static void Skip(string text, ref int position)
        {
            while (position < text.Length && char.IsWhiteSpace(text[position]))
            {
                position++;
            }
        }

        private static Json Read(string text, ref int position)
        {
            Skip(text, ref position);
            if (position >= text.Length)
            {
                throw Fault(position);
            }
            char c = text[position];
            if (c == '{' || c == '[')
            {
                bool isObject = c == '{';
                Json node = isObject ? new Json { Members = new List<KeyValuePair<string, Json>>() } : new Json { Items = new List<Json>() };
                position++;
                Skip(text, ref position);
                if (position < text.Length && text[position] == (isObject ? '}' : ']'))
                {
                    position++;
                    return node;
                }
                while (true)
                {
                    if (isObject)
                    {
                        Skip(text, ref position);
                        string name = ReadString(text, ref position);
                        Skip(text, ref position);
                        if (position >= text.Length || text[position++] != ':')
                        {
                            throw Fault(position);
                        }
                        node.Members.Add(new KeyValuePair<string, Json>(name, Read(text, ref position)));
                    }
                    else
                    {
                        node.Items.Add(Read(text, ref position));
                    }
                    Skip(text, ref position);
                    char next = position < text.Length ? text[position++] : '\0';
                    if (next == (isObject ? '}' : ']'))
                    {
                        return node;
                    }
                    if (next != ',')
                    {
                        throw Fault(position);
                    }
                }
            }
            if (c == '"')
            {
                return new Json { Value = ReadString(text, ref position) };
            }
            int start = position;
            while (position < text.Length && "{}[],: \t\r\n".IndexOf(text[position]) < 0)
            {
                position++;
            }
            string word = text.Substring(start, position - start);
            switch (word)
            {
                case "true": return new Json { Value = true };
                case "false": return new Json { Value = false };
                case "null": return new Json();
            }
            long integer;
            if (long.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out integer))
            {
                return new Json { Value = integer };
            }
            double number;
            if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return new Json { Value = number };
            }
            throw Fault(start);
        }

        private static string ReadString(string text, ref int position)
        {
            if (position >= text.Length || text[position] != '"')
            {
                throw Fault(position);
            }
            StringBuilder value = new StringBuilder();
            position++;
            while (position < text.Length && text[position] != '"')
            {
                char c = text[position++];
                if (c == '\\' && position < text.Length)
                {
                    char e = text[position++];
                    switch (e)
                    {
                        case 'n': value.Append('\n'); break;
                        case 'r': value.Append('\r'); break;
                        case 't': value.Append('\t'); break;
                        case 'b': value.Append('\b'); break;
                        case 'f': value.Append('\f'); break;
                        case 'u':
                            value.Append((char)int.Parse(text.Substring(position, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                            position += 4;
                            break;
                        default: value.Append(e); break;
                    }
                }
                else
                {
                    value.Append(c);
                }
            }
            if (position >= text.Length)
            {
                throw Fault(position);
            }
            position++;
            return value.ToString();
        }
    }
}
