// Stands in for Windows WMI (System.Management): objects, properties and methods of WMI classes.
// Instances and method results come from the machine description (see Machine.cs).
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace System.Management
{
    public enum CimType
    {
        None = 0,
        SInt8 = 16,
        UInt8 = 17,
        SInt16 = 2,
        UInt16 = 18,
        SInt32 = 3,
        UInt32 = 19,
        SInt64 = 20,
        UInt64 = 21,
        Real32 = 4,
        Real64 = 5,
        Boolean = 11,
        String = 8,
        DateTime = 101,
        Reference = 102,
        Char16 = 103,
        Object = 13,
    }

    public class PropertyData
    {
        private object value;

        internal PropertyData(string name, CimType type, bool isArray, object value)
        {
            Name = name;
            Type = type;
            IsArray = isArray;
            this.value = value;
        }

        public string Name { get; }

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public CimType Type { get; }

        public bool IsArray { get; }
    }

    public class PropertyDataCollection : ICollection, IEnumerable
    {
        private readonly List<PropertyData> items = new List<PropertyData>();
        private readonly bool open;

        internal PropertyDataCollection(bool open)
        {
            this.open = open;
        }

        internal void Add(PropertyData data) => items.Add(data);

        internal PropertyData Find(string name)
        {
            foreach (PropertyData data in items)
            {
                if (string.Equals(data.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return data;
                }
            }
            return null;
        }

        // An object built here for method parameters takes any property it is given; a class
        // instance knows only the properties of its class, as in WMI.
        internal PropertyData FindOrAdd(string name, object value)
        {
            PropertyData data = Find(name);
            if (data == null && open)
            {
                data = new PropertyData(name, WmiTypes.CimTypeOf(value), value is Array, null);
                items.Add(data);
            }
            return data;
        }

        public virtual PropertyData this[string propertyName]
        {
            get
            {
                PropertyData data = Find(propertyName);
                if (data == null)
                {
                    throw new ManagementException(ManagementStatus.NotFound);
                }
                return data;
            }
        }

        public int Count => items.Count;

        public bool IsSynchronized => false;

        public object SyncRoot => this;

        public void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);

        public void CopyTo(PropertyData[] propertyArray, int index) => items.CopyTo(propertyArray, index);

        public PropertyDataEnumerator GetEnumerator() => new PropertyDataEnumerator(items);

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public class PropertyDataEnumerator : IEnumerator
        {
            private readonly List<PropertyData> items;
            private int position = -1;

            internal PropertyDataEnumerator(List<PropertyData> items)
            {
                this.items = items;
            }

            public PropertyData Current => items[position];

            object IEnumerator.Current => Current;

            public bool MoveNext() => ++position < items.Count;

            public void Reset() => position = -1;
        }
    }

    public class ManagementBaseObject : Component
    {
        internal ManagementBaseObject(string namespacePath, string className, bool open)
        {
            NamespacePath = namespacePath;
            ClassName = className;
            Properties = new PropertyDataCollection(open);
        }

        internal string NamespacePath { get; set; }

        internal string ClassName { get; set; }

        public virtual PropertyDataCollection Properties { get; }

        public virtual PropertyDataCollection SystemProperties
        {
            get
            {
                PropertyDataCollection system = new PropertyDataCollection(false);
                system.Add(new PropertyData("__CLASS", CimType.String, false, ClassName));
                system.Add(new PropertyData("__NAMESPACE", CimType.String, false, NamespacePath));
                return system;
            }
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
            set { SetPropertyValue(propertyName, value); }
        }

        public object GetPropertyValue(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }
            return Properties[propertyName].Value;
        }

        private void SetPropertyValue(string propertyName, object propertyValue)
        {
            PropertyData data = Properties.FindOrAdd(propertyName, propertyValue);
            if (data == null)
            {
                throw new ManagementException(ManagementStatus.NotFound);
            }
            data.Value = propertyValue;
        }

        internal void CopyPropertiesTo(ManagementBaseObject target)
        {
            foreach (PropertyData data in Properties)
            {
                target.Properties.Add(new PropertyData(data.Name, data.Type, data.IsArray, data.Value));
            }
        }

        public override string ToString() => "System.Management.ManagementBaseObject(" + NamespacePath + ":" + ClassName + ")";
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string namespacePath, string className) : base(namespacePath, className, false)
        {
        }

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            if (string.IsNullOrEmpty(methodName))
            {
                throw new ManagementException(ManagementStatus.InvalidMethod);
            }
            return new ManagementBaseObject(NamespacePath, "__PARAMETERS", true);
        }

        // A method answers with the out parameters the description holds for it.
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            return Machine.Invoke(this, methodName, inParameters);
        }

        public object InvokeMethod(string methodName, object[] args)
        {
            return Machine.Invoke(this, methodName, null).Properties.Find("ReturnValue")?.Value;
        }
    }

    public class ManagementClass : ManagementObject
    {
        public ManagementClass(string path) : this(new ManagementPath(path))
        {
        }

        public ManagementClass(ManagementPath path) : this((ManagementScope)null, path, null)
        {
        }

        public ManagementClass(string scope, string path, ObjectGetOptions options)
            : this(new ManagementScope(scope), new ManagementPath(path), options)
        {
        }

        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
            : base(WmiNames.DefaultNamespace, path?.ClassName)
        {
            if (path != null && path.NamespacePath.Length > 0)
            {
                NamespacePath = WmiNames.Normalise(path.NamespacePath);
            }
            else if (scope != null)
            {
                NamespacePath = WmiNames.NamespaceOf(scope);
            }
            // As in WMI, a class that is not there fails only when it is used.
            try
            {
                Machine.AddClassProperties(this);
            }
            catch (ManagementException)
            {
            }
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Wql.Run(NamespacePath, "SELECT * FROM " + ClassName));
        }

        public ManagementObject CreateInstance()
        {
            ManagementObject instance = new ManagementObject(NamespacePath, ClassName);
            CopyPropertiesTo(instance);
            return instance;
        }
    }
}
