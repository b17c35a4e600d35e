// Missing base of the ToolFrameworkPackage.Wmi class wrappers (076 wmi/*, ThermalZoneWmi,
// 005/022/044 tool-local wrappers): one WMI instance, read property by property, and the static
// query of every instance of a class.
using System;
using System.Collections.Generic;
using System.Management;

namespace ToolFrameworkPackage.Wmi
{
    public class WmiBase : IDisposable
    {
        protected ManagementObject managementObject;

        public WmiBase()
        {
        }

        public WmiBase(ManagementObject managementObject)
        {
            this.managementObject = managementObject;
        }

        /// <summary>
        /// The value of one property converted to T; default(T) when the instance, the property
        /// or its value is missing or does not convert.
        /// </summary>
        public T GetPropertyValue<T>(string name)
        {
            try
            {
                var value = managementObject?[name];
                if (value is null)
                {
                    return default;
                }

                if (value is T typed)
                {
                    return typed;
                }

                var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                return (T)Convert.ChangeType(value, target);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// A system property (__CLASS, __PATH ...) of the instance; default(T) when missing.
        /// </summary>
        public T GetSystemPropertyValue<T>(string name) => GetPropertyValue<T>(name);

        /// <summary>
        /// A property of a method result or other WMI object, converted as GetPropertyValue does.
        /// </summary>
        protected static T GetPropertyValue<T>(ManagementBaseObject source, string name)
        {
            try
            {
                var value = source?[name];
                if (value is null)
                {
                    return default;
                }

                return value is T typed ? typed : (T)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T));
            }
            catch (Exception)
            {
                return default;
            }
        }

        public virtual void Dispose()
        {
            managementObject?.Dispose();
        }

        /// <summary>
        /// Every instance of a WMI class in the given namespace; empty when the query fails.
        /// </summary>
        public static List<T> Get<T>(string wmiNamespace, string className)
            where T : WmiBase, new()
        {
            var list = new List<T>();
            try
            {
                using var searcher = new ManagementObjectSearcher(wmiNamespace, $"SELECT * FROM {className}");
                foreach (ManagementObject mo in searcher.Get())
                {
                    list.Add(new T { managementObject = mo });
                }
            }
            catch (Exception)
            {
            }

            return list;
        }
    }
}

namespace ToolFrameworkPackage
{
    /// <summary>
    /// One Win32_PnPEntity instance (076 Win32_PnPEntity, webcam and audio matching).
    /// </summary>
    public class Win32_PnPEntity_Instance : Wmi.WmiBase
    {
        public Win32_PnPEntity_Instance(ManagementObject managementObject)
            : base(managementObject)
        {
        }

        public string DeviceID => GetPropertyValue<string>("DeviceID") ?? string.Empty;

        public string PNPDeviceID => GetPropertyValue<string>("PNPDeviceID") ?? string.Empty;

        public string Name => GetPropertyValue<string>("Name") ?? string.Empty;

        public string Caption => GetPropertyValue<string>("Caption") ?? string.Empty;

        public string Description => GetPropertyValue<string>("Description") ?? string.Empty;

        public string Manufacturer => GetPropertyValue<string>("Manufacturer") ?? string.Empty;

        public string PNPClass => GetPropertyValue<string>("PNPClass") ?? string.Empty;

        public string ClassGuid => GetPropertyValue<string>("ClassGuid") ?? string.Empty;

        public string Service => GetPropertyValue<string>("Service") ?? string.Empty;

        private string status;

        /// <summary>
        /// The WMI status; setting it changes only this in-memory instance (015 ResetDeviceStatus).
        /// </summary>
        public string Status
        {
            get => status ?? GetPropertyValue<string>("Status") ?? string.Empty;
            set => status = value;
        }

        private int? configManagerErrorCode;

        /// <summary>
        /// The WMI ConfigManagerErrorCode (0 working, 22 disabled); setting it changes only this
        /// in-memory instance.
        /// </summary>
        public int ConfigManagerErrorCode
        {
            get => configManagerErrorCode ?? GetPropertyValue<int>("ConfigManagerErrorCode");
            set => configManagerErrorCode = value;
        }

        public string[] HardwareID => GetPropertyValue<string[]>("HardwareID") ?? Array.Empty<string>();

        public override string ToString() => $"{Name} ({DeviceID})";

        /// <summary>
        /// False when Windows reports the device disabled (ConfigManagerErrorCode 22).
        /// </summary>
        public bool Enabled() => ConfigManagerErrorCode != 22;

        /// <summary>
        /// Win32_PnPEntity.Enable(): its ReturnValue and RebootNeeded out parameters.
        /// </summary>
        public Result Enable() => Invoke("Enable");

        /// <summary>
        /// Win32_PnPEntity.Disable(): its ReturnValue and RebootNeeded out parameters.
        /// </summary>
        public Result Disable() => Invoke("Disable");

        private Result Invoke(string method)
        {
            Result result = new Result { ReturnValue = uint.MaxValue };
            if (managementObject == null)
            {
                return result;
            }

            ManagementBaseObject inParams = managementObject.GetMethodParameters(method);
            ManagementBaseObject outParams = managementObject.InvokeMethod(method, inParams, new InvokeMethodOptions());
            result.ReturnValue = GetPropertyValue<uint>(outParams, "ReturnValue");
            result.RebootNeeded = GetPropertyValue<bool>(outParams, "RebootNeeded");
            return result;
        }

        public class Result
        {
            public uint ReturnValue;
            public bool RebootNeeded;
        }
    }
}
