using System;
using System.Collections.Generic;
using System.Globalization;

namespace IXVEVO.Vision.HW.Devices
{
    /// <summary>
    /// One named property of a device.
    /// </summary>
    public class PropertyItem
    {
        /// <summary>
        /// Name of the serial-number property of a device.
        /// </summary>
        public const string SerialNumber = "SerialNumber";

        public PropertyItem()
        {
        }

        public PropertyItem(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public PropertyItem(PropertyItem inComing)
        {
            if (inComing != null)
            {
                Name = inComing.Name;
                Value = inComing.Value;
                Type = inComing.Type;
                CIMType = inComing.CIMType;
                IsArray = inComing.IsArray;
                ValueArray = (string[])inComing.ValueArray.Clone();
            }
        }

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// The name, under the name older callers use.
        /// </summary>
        public string Key { get => Name; set => Name = value; }

        public string Value { get; set; } = string.Empty;

        public string Type { get; set; } = "string";

        public string CIMType { get; set; } = string.Empty;

        public bool IsArray { get; set; }

        public string[] ValueArray { get; set; } = new string[0];

        /// <summary>
        /// The value as bool, long, double or, failing those, the text itself.
        /// </summary>
        public object ReturnAsType()
        {
            if (bool.TryParse(Value, out bool flag))
            {
                return flag;
            }
            if (long.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out long number))
            {
                return number;
            }
            if (double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double real))
            {
                return real;
            }
            return Value;
        }

        public override string ToString() => $"{Name}={Value}";
    }

    /// <summary>
    /// Ordered property list of a device; lookups by name are case-insensitive.
    /// </summary>
    public class ItemProperties
    {
        public ItemProperties()
        {
        }

        /// <summary>
        /// Deep copy (null gives an empty list).
        /// </summary>
        public ItemProperties(ItemProperties inComing)
        {
            if (inComing != null)
            {
                foreach (PropertyItem item in inComing.PropertyList)
                {
                    PropertyList.Add(new PropertyItem(item));
                }
            }
        }

        public List<PropertyItem> PropertyList { get; set; } = new List<PropertyItem>();

        public int Count => PropertyList.Count;

        public PropertyItem this[int index] => PropertyList[index];

        public int GetIndexByName(string name)
        {
            return PropertyList.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// "" when the property is not there.
        /// </summary>
        /// <summary>
        /// The property of that name; an empty item (empty name) when there is none.
        /// </summary>
        public PropertyItem GetItemByName(string name)
        {
            int index = GetIndexByName(name);
            return index < 0 ? new PropertyItem() : PropertyList[index];
        }

        public string GetValueByName(string name)
        {
            int index = GetIndexByName(name);
            return index >= 0 ? PropertyList[index].Value ?? string.Empty : string.Empty;
        }

        /// <summary>
        /// Sets the property (adding it at the end when new) and returns its index.
        /// </summary>
        public int UpdateOrAdd(string name, string value)
        {
            int index = GetIndexByName(name);
            if (index >= 0)
            {
                PropertyList[index].Value = value;
                return index;
            }
            PropertyList.Add(new PropertyItem(name, value));
            return PropertyList.Count - 1;
        }

        /// <summary>
        /// Updates or adds every property of another list; false when there was nothing to take.
        /// </summary>
        public bool UpdateOrAdd(ItemProperties inComing)
        {
            if (inComing == null || inComing.Count == 0)
            {
                return false;
            }
            foreach (PropertyItem item in inComing.PropertyList)
            {
                int index = UpdateOrAdd(item.Name, item.Value);
                PropertyList[index].Type = item.Type;
                PropertyList[index].IsArray = item.IsArray;
                PropertyList[index].ValueArray = (string[])item.ValueArray.Clone();
            }
            return true;
        }

        public void Clear() => PropertyList.Clear();

        public void Add(PropertyItem item) => PropertyList.Add(item);

        public bool Contains(PropertyItem item) => PropertyList.Contains(item);

        public Dictionary<string, string> ToDictionary()
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyItem item in PropertyList)
            {
                result[item.Name] = item.Value;
            }
            return result;
        }
    }
}
