/*
 * Gives typed access to WMI classes through WmiBase. Each class's static Get passes two
 * resource-string arguments to Get<T>, and each property calls GetPropertyValue on every access,
 * with null text mapped to an empty string. CimConverter maps a PropertyData's CIM type to a CLR
 * type and converts its value to match. Chkdsk and Set call WMI methods: they fill the object from
 * GetMethodParameters and then call InvokeMethod. HP_BiosSetting.Get sorts BIOS settings into four
 * typed wrappers according to each setting's class.
 */
using System.Collections;
using System.Globalization;
using System.Management;
using ToolFrameworkPackage.HpInstrumentedBios;

namespace ToolFrameworkPackage.Wmi
{
    public static class CimConverter
    {
        /// <summary>
        /// Char16 maps to string, and Reference and Object map to object. A CimType missing from
        /// this table, such as None, makes Cim2SystemType throw KeyNotFoundException.
        /// </summary>
        private static readonly IDictionary<CimType, Type> Cim2TypeTable
            = new Dictionary<CimType, Type>
                  {
                      { CimType.Boolean, typeof(bool) },
                      { CimType.Char16, typeof(string) },
                      { CimType.DateTime, typeof(DateTime) },
                      { CimType.Object, typeof(object) },
                      { CimType.Real32, typeof(float) },
                      { CimType.Real64, typeof(double) },
                      { CimType.Reference, typeof(object) },
                      { CimType.SInt16, typeof(short) },
                      { CimType.SInt32, typeof(int) },
                      { CimType.SInt64, typeof(long) },
                      { CimType.SInt8, typeof(sbyte) },
                      { CimType.String, typeof(string) },
                      { CimType.UInt8, typeof(byte) },
                      { CimType.UInt16, typeof(ushort) },
                      { CimType.UInt32, typeof(uint) },
                      { CimType.UInt64, typeof(ulong) },

                  };

        public static Type Cim2SystemType(this PropertyData data)
        {
            // Arrays keep the element mapping, so a UInt8 array property becomes byte[] and a
            // String array becomes string[].
            var systemType = Cim2TypeTable[data.Type];
            if (data.IsArray)
            {
                systemType = systemType.MakeArrayType();
            }

            return systemType;
        }

        public static object? Cim2SystemValue(this PropertyData data)
        {
            // A null value returns before any type lookup, so a null property of an unmapped type
            // still yields null rather than throwing.
            if (data.Value == null)
            {
                return null;
            }

            Type systemType = Cim2SystemType(data);
            // DateTime values arrive as text and are parsed exactly against the gg() format with
            // the invariant culture.
            if (data.Type == CimType.DateTime)
            {
                return DateTime.ParseExact(data.Value?.ToString() ?? ResourceStrings.ax(), ResourceStrings.gg(), CultureInfo.InvariantCulture);
            }

            // Values already of the target type, including typed arrays, are returned unchanged.
            // Others go through Convert.ChangeType, so the string "42" for an SInt32 property
            // becomes the int 42.
            if (systemType.IsInstanceOfType(data.Value))
            {
                return data.Value;
            }

            return Convert.ChangeType(data.Value, systemType);
        }
    }

    public class Win32_Battery : WmiBase
    {
        /// <summary>
        /// The value is read as a string, null becomes "0", and the parsed integer is cast to
        /// BatteryStatusEnum. So "2" yields enum value 2 whether or not the enum names that member,
        /// and non-numeric text throws FormatException.
        /// </summary>
        public BatteryStatusEnum Status => (BatteryStatusEnum)Convert.ToInt32(GetPropertyValue<string>(ResourceStrings.LF()) ?? "0");

        public static List<Win32_Battery> Get()
        {
            // Every Win32 class here passes the same first argument, GJ(); only the second
            // argument differs between them.
            return Get<Win32_Battery>(ResourceStrings.GJ(), ResourceStrings.Lf());
        }
    }

    public class Win32_DiskDrive : WmiBase
    {
        /// <summary>
        /// Text properties fall back to an empty string on null. Numeric ones such as Index, Size
        /// and BytesPerSector return whatever GetPropertyValue gives for a missing value.
        /// </summary>
        public string MediaType => GetPropertyValue<string>(ResourceStrings.fW()) ?? string.Empty;

        public int Index => GetPropertyValue<int>(ResourceStrings.fX());

        public string DeviceId => GetPropertyValue<string>(ResourceStrings.fx()) ?? string.Empty;

        public ulong Size => GetPropertyValue<ulong>(ResourceStrings.fY());

        public string InterfaceType => GetPropertyValue<string>(ResourceStrings.fy()) ?? string.Empty;

        public string Model => GetPropertyValue<string>(ResourceStrings.fZ()) ?? string.Empty;

        public string PNPDeviceID => GetPropertyValue<string>(ResourceStrings.w()) ?? string.Empty;

        public string FirmwareRevision => GetPropertyValue<string>(ResourceStrings.fz()) ?? string.Empty;

        public string SerialNumber => GetPropertyValue<string>(ResourceStrings.GA()) ?? string.Empty;

        public uint BytesPerSector => GetPropertyValue<uint>(ResourceStrings.Ga());

        public static List<Win32_DiskDrive> Get()
        {
            return Get<Win32_DiskDrive>(ResourceStrings.GJ(), ResourceStrings.Lh());
        }
    }

    public class Win32_LogicalDisk : WmiBase
    {
        public string Name => GetPropertyValue<string>(ResourceStrings.S()) ?? string.Empty;

        public string FileSystem => GetPropertyValue<string>(ResourceStrings.Ll()) ?? string.Empty;

        /// <summary>
        /// The six flags map one to one onto six named method inputs; only skipFolderCycle defaults
        /// to true.
        /// </summary>
        public uint Chkdsk(bool fixErrors = false, bool vigorousIndexCheck = false, bool skipFolderCycle = true, bool forceDismount = false, bool recoverBadSectors = false, bool oKToRunAtBootUp = false)
        {

            // The same 3 is returned both when no management object is held and when any later
            // step throws, so a caller cannot tell these two cases apart.
            if (this.managementObject == null)
            {
                return (uint)3;
            }
            try
            {
                var inParam = managementObject.GetMethodParameters(ResourceStrings.LM());
                inParam[ResourceStrings.Lm()] = fixErrors;
                inParam[ResourceStrings.LN()] = vigorousIndexCheck;
                inParam[ResourceStrings.Ln()] = skipFolderCycle;
                inParam[ResourceStrings.LO()] = forceDismount;
                inParam[ResourceStrings.Lo()] = recoverBadSectors;
                inParam[ResourceStrings.LP()] = oKToRunAtBootUp;
                // The method name LM() is used both to get the parameters and to invoke the
                // method. The aa() property of the output is converted to uint and returned.
                return Convert.ToUInt32(managementObject.InvokeMethod(ResourceStrings.LM(), inParam, new InvokeMethodOptions()).GetPropertyValue(ResourceStrings.aa()));
            }
            catch (Exception)
            {
                return (uint)3;
            }
        }

        public static List<Win32_LogicalDisk> Get()
        {
            return Get<Win32_LogicalDisk>(ResourceStrings.GJ(), ResourceStrings.Lp());
        }
    }

    public class Win32_NetworkAdapter : WmiBase
    {
        public string NetConnectionId => GetPropertyValue<string>(ResourceStrings.LQ()) ?? string.Empty;

        public string Name => GetPropertyValue<string>(ResourceStrings.S()) ?? string.Empty;

        public string Description => GetPropertyValue<string>(ResourceStrings.bG()) ?? string.Empty;

        public string PNPDeviceID => GetPropertyValue<string>(ResourceStrings.w()) ?? string.Empty;

        public static List<Win32_NetworkAdapter> Get()
        {
            return Get<Win32_NetworkAdapter>(ResourceStrings.GJ(), ResourceStrings.Lq());
        }
    }

    public class Win32_NetworkAdapterConfiguration : WmiBase
    {
        public string DHCPServer => GetPropertyValue<string>(ResourceStrings.LR()) ?? string.Empty;

        public bool IPEnabled => GetPropertyValue<bool>(ResourceStrings.Lr());

        public static List<Win32_NetworkAdapterConfiguration> Get()
        {
            return Get<Win32_NetworkAdapterConfiguration>(ResourceStrings.GJ(), ResourceStrings.LS());
        }
    }

    public class Win32_Processor : WmiBase
    {
        public string Name => GetPropertyValue<string>(ResourceStrings.S()) ?? string.Empty;

        public string DeviceID => GetPropertyValue<string>(ResourceStrings.s()) ?? string.Empty;

        public int NumberOfLogicalProcessors => GetPropertyValue<int>(ResourceStrings.LT());

        public static List<Win32_Processor> Get()
        {
            return Get<Win32_Processor>(ResourceStrings.GJ(), ResourceStrings.Gt());
        }

        /// <summary>
        /// Two processors match when both DeviceID and Name are equal under ordinal string
        /// comparison. A null other throws NullReferenceException.
        /// </summary>
        public bool Compare(Win32_Processor other)
        {
            return this.DeviceID == other.DeviceID && this.Name == other.Name;
        }
    }

    public class CYBEZO_BIOSNumericSensor : WmiBase
    {
        public const string CpuTemperatureKey = "CPU Temperature";
        public const string CpuPerceivedTemperatureKey = "CPU Perceived Temperature";
        public const string MemoryControllerTemperatureKey = "Memory Controller Temperature";
        public const string MemoryTemperatureKey = "Memory Temperature";
        public const string MemoryPerceivedTemperatureKey = "Memory Perceived Temperature";
        public const string SystemTemperature1Key = "System Temperature 1";
        public const string SystemTemperature2Key = "System Temperature 2";
        public const string SkinTemperature1Key = "Skin Temperature 1";
        public const string SkinTemperature2Key = "Skin Temperature 2";
        public const string FanLevel1Key = "Fan Level 1";
        public const string FanLevel2Key = "Fan Level 2";
        public const string FanLevel3Key = "Fan Level 3";
        public const string FanLevel4Key = "Fan Level 4";
        public const string FanLevel5Key = "Fan Level 5";
        public const string Pch1TemperatureKey = "PCH 1 Temperature";
        public const string Pch2TemperatureKey = "PCH 2 Temperature";
        public const string TsaTemperature1Key = "TSA Temperature 1";
        public const string TsaTemperature2Key = "TSA Temperature 2";
        public const string EnabledState = "Enabled";

        public bool Active => GetPropertyValue<bool>(ResourceStrings.BG());

        public int BaseUnits => GetPropertyValue<int>(ResourceStrings.LV());

        /// <summary>
        /// The reading is returned as a plain int with no unit conversion; BaseUnits is read
        /// separately.
        /// </summary>
        public int CurrentReading => GetPropertyValue<int>(ResourceStrings.Lv());

        public string CurrentState => GetPropertyValue<string>(ResourceStrings.LW()) ?? string.Empty;

        public string Description => GetPropertyValue<string>(ResourceStrings.bG()) ?? string.Empty;

        public string InstanceName => GetPropertyValue<string>(ResourceStrings.BI()) ?? string.Empty;

        public string Name => GetPropertyValue<string>(ResourceStrings.S()) ?? string.Empty;

        public static List<CYBEZO_BIOSNumericSensor> Get()
        {
            // Sensors use a different first argument, Lw(), from the GJ() shared by the Win32
            // classes.
            return Get<CYBEZO_BIOSNumericSensor>(ResourceStrings.Lw(), ResourceStrings.LX());
        }
    }

    public class CYBEZO_BIOSSettingInterface : WmiBase
    {
        /// <summary>
        /// Does nothing when no management object is held. Exceptions from InvokeMethod are not
        /// caught here, unlike in Chkdsk.
        /// </summary>
        public void Set(string name, string value)
        {
            if (this.managementObject == null)
                return;

            ManagementBaseObject inParam = managementObject.GetMethodParameters(ResourceStrings.Lx());
            inParam[ResourceStrings.S()] = name;
            // The LY() text is prepended to the value and is also passed alone as the third
            // parameter, so the value "x" is sent as LY() + "x". The output and input objects are
            // both disposed after the call returns.
            inParam[ResourceStrings.Bg()] = ResourceStrings.LY() + value;
            inParam[ResourceStrings.Ly()] = ResourceStrings.LY();
            managementObject.InvokeMethod(ResourceStrings.Lx(), inParam, new InvokeMethodOptions()).Dispose();
            inParam.Dispose();
        }

        public static List<CYBEZO_BIOSSettingInterface> Get()
        {
            // Uses the same first argument, Gw(), as HP_BiosSetting.Get.
            return Get<CYBEZO_BIOSSettingInterface>(ResourceStrings.Gw(), ResourceStrings.LZ());
        }
    }

    public class HP_BiosSetting : WmiBase
    {
        public static List<ICybeZoProperty> Get()
        {
            List<ICybeZoProperty> biosProperties = new();
            try
            {
                // Each setting's class is read from a system property, not from a regular
                // property. Settings with an empty name are skipped, and a class matching none of
                // the four texts adds nothing.
                foreach (HP_BiosSetting setting in Get<HP_BiosSetting>(ResourceStrings.Gw(), ResourceStrings.Lz()))
                {
                    string settingName = setting.GetPropertyValue<string>(ResourceStrings.S()) ?? string.Empty;
                    string propertyClass = setting.GetSystemPropertyValue<string>(ResourceStrings.lA()) ?? string.Empty;
                    if (!string.IsNullOrEmpty(settingName))
                    {
                        // string.Equals here is ordinal and case-sensitive, and the first matching
                        // branch decides the wrapper type.
                        if (propertyClass.Equals(ResourceStrings.la()))
                        {
                           biosProperties.Add(new CYBEZO_BIOSEnumeration(setting));
                        }
                        else if (propertyClass.Equals(ResourceStrings.lB()))
                        {
                            biosProperties.Add(new CYBEZO_BIOSInteger(setting));
                        }
                        else if (propertyClass.Equals(ResourceStrings.lb()))
                        {
                            biosProperties.Add(new CYBEZO_BIOSOrderedList(setting));
                        }
                        else if (propertyClass.Equals(ResourceStrings.Gv()))
                        {
                            biosProperties.Add(new CYBEZO_BIOSString(setting));
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            // Any exception, including one thrown by the query itself, ends the loop; the settings
            // collected so far are returned, possibly none.
            return biosProperties;
        }
    }
}
