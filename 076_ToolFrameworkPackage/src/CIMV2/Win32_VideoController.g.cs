using System.Linq;

namespace CIMV2
{
    public class Win32_VideoController
    {
        public string Name
        {
            get;
            private set;
        }

        public string DeviceID
        {
            get;
            private set;
        }

        public ulong AdapterRAM
        {
            get;
            private set;
        }

        public string AdapterDACType
        {
            get;
            private set;
        }
        

        public string Monochrome
        {
            get;
            private set;
        }

        public string DriverVersion
        {
            get;
            private set;
        }

        public string VideoProcessor
        {
            get;
            private set;
        }

        public string VideoArchitecture
        {
            get;
            private set;
        }

        public string VideoMemoryType
        {
            get;
            private set;
        }

        public string PNPDeviceID
        {
            get;
            private set;
        }

        public int Availability
        {
            get;
            private set;
        }

        public string Status
        {
            get;
            private set;
        }

        public int ConfigManagerErrorCode
        {
            get;
            private set;
        }

        public string[] InstalledDisplayDrivers
        {
            get;
            private set;
        }

        readonly System.Management.ManagementObject instance;
        readonly System.Guid ClassGuid = new System.Guid("4d36e968-e325-11ce-bfc1-08002be10318");

        readonly string[] ConfigManagerErrorCodes = [
            "经过CONFIGMG API的最后成功调用，此设备正在运行，状态正常。",
            "此设备不能运行。冲突的IRQ、端口，或其他资源造成的错误，应提升重新启动Windows。",
            "设备驱动程序信息丢失或是损坏，应重新安装驱动器。",
            "驱动器初始化有问题。因为报告“代码10”，这个设备不能运行。",
            "ROOT\\CRYPTSVC 8251",
            "驱动器初始化有问题。因为报告“代码10”，这个设备不能运行。",
            "手动驱动被阻碍。因为报告“代码12”，这个设备不能运行。",
            "这个设备的数据库注册信息都是空的。",
            "驱动器启动的服务失败。",
            "驱动器不能识别此设备。因为报告“代码17”，这个设备不能运行。",
            "ROOT\\CRYPTSVC 45326",
            "驱动器不能运行。",
            "此设备不能见到任意的连接硬件，或这个设备的连接硬件不响应。",
            "这个设备的数据库注册信息都是空的。如果没有数据的话，不能运行这个设备。",
            "驱动控制设备已经停用。",
            "此设备正遇到资源问题。",
            "发生初始化错误。",
            "设备设置的关联信息是空的，这个设备不能运行。",
            "设置设备登记信息不见即重新启动。",
            "有一个问题产生在系统的硬件列表中的私有覆盖。这个设备不能运行。",
            "这个系统不能装入正确的设备驱动器。",
            "这个设备运行中遇到问题。",
            "设备驱动程序系统登记信息损坏。",
            "系统在安静的终止期间重新启动。",
            "设备在Windows不能启动。",
            "设备在Windows第一个装载里没有启动并且还没有重新启动。",
            "设备在Windows第一个装载里没有启动并且还没有重新启动。",
            "已经为这个设备指定了重复的设备识别字符串。",
            "装载有问题。因为含有问题码52，不能启动这个设备。",
            "此设备的可选驱动程序正确初始化。",
            "驱动程序超时。",
            "这个设备需要并修复正在等待被重新启动。",
        ];

        public Win32_VideoController(System.Management.ManagementObject mo)
        {
            if (mo == null)
                return;
            instance = mo;
            Name = GetPropertyString(mo, "Name");
            DeviceID = GetPropertyString(mo, "DeviceID");
            if (!ulong.TryParse(GetPropertyString(mo, "AdapterRAM"), out ulong tempAdapterRAM))
                AdapterRAM = 0;
            else
                AdapterRAM = tempAdapterRAM;
            AdapterDACType = GetPropertyString(mo, "AdapterDACType");
            Monochrome = GetPropertyString(mo, "Monochrome");
            DriverVersion = GetPropertyString(mo, "DriverVersion");
            VideoProcessor = GetPropertyString(mo, "VideoProcessor");
            VideoArchitecture = GetPropertyString(mo, "VideoArchitecture");
            VideoMemoryType = GetPropertyString(mo, "VideoMemoryType");
            PNPDeviceID = GetPropertyString(mo, "PNPDeviceID");
            Status = GetPropertyString(mo, "Status");
            if (!int.TryParse(GetPropertyString(mo, "Availability"), out int tempAvailability))
                Availability = 0;
            else
                Availability = tempAvailability;
            if (!int.TryParse(GetPropertyString(mo, "ConfigManagerErrorCode"), out int tempConfigManagerErrorCode))
                ConfigManagerErrorCode = 0;
            else
                ConfigManagerErrorCode = tempConfigManagerErrorCode;
            string installedDisplayDrivers = GetPropertyString(mo, "InstalledDisplayDrivers");
            if (string.IsNullOrEmpty(installedDisplayDrivers))
                InstalledDisplayDrivers = [];
            else
                InstalledDisplayDrivers = mo["InstalledDisplayDrivers"] is string[] drivers ? drivers : installedDisplayDrivers.Split(',');
        }

        public bool Compare(Win32_VideoController other)
        {
            return DeviceID == other.DeviceID && PNPDeviceID == other.PNPDeviceID && Name == other.Name;
        }

        public bool Enabled()
        {
            Refresh();
            return ConfigManagerErrorCode != 22;
        }

        public bool Enable(bool enable)
        {
            try
            {
                if (PNPDeviceID.Contains("PCI"))
                {
                    NativeSetupDiLib.NativeSetupDiDevice.SetDeviceEnabled(ClassGuid, PNPDeviceID, enable);
                    return true;
                }
            }
            catch
            {
                // Do Nothing
            }

            return false;
        }

        public Result Reset()
        {
            Result result = new Result();
            if (instance == null)
                return result;
            System.Management.ManagementBaseObject methodParams = instance.GetMethodParameters("Reset");
            System.Management.ManagementBaseObject outParams = instance.InvokeMethod("Reset", methodParams, new System.Management.InvokeMethodOptions());
            uint.TryParse(outParams["ReturnValue"].ToString(), out result.ReturnValue);
            return result;
        }

        public System.Management.ManagementBaseObject SetPowerState(uint powerState, System.DateTime dateTime)
        {
            System.Management.ManagementBaseObject inParams = instance?.GetMethodParameters("SetPowerState");
            if (inParams != null)
            {
                inParams["PowerState"] = powerState;
                inParams["Time"] = System.Management.ManagementDateTimeConverter.ToDmtfDateTime(dateTime);
            }
            System.Management.ManagementBaseObject outParams = instance?.InvokeMethod("SetPowerState", inParams, new System.Management.InvokeMethodOptions());
            return outParams;
        }

        public class Result
        {
            public uint ReturnValue;
            public bool RebootNeeded;
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine($"Name: {Name}");
            sb.AppendLine($"DeviceID: {DeviceID}");
            sb.AppendLine($"AdapterRAM: {AdapterRAM}");
            sb.AppendLine($"AdapterDACType: {AdapterDACType}");
            sb.AppendLine($"Monochrome: {Monochrome}");
            sb.AppendLine($"DriverVersion: {DriverVersion}");
            sb.AppendLine($"VideoProcessor: {VideoProcessor}");
            sb.AppendLine($"VideoArchitecture: {VideoArchitecture}");
            sb.AppendLine($"VideoMemoryType: {VideoMemoryType}");
            sb.AppendLine($"PNPDeviceID: {PNPDeviceID}");
            sb.AppendLine($"Availability: {Availability}: {ToString(Availability)}");
            sb.AppendLine($"Status: {Status}");
            sb.AppendLine($"ConfigManagerErrorCode: {ConfigManagerErrorCode}: {GetConfigManagerErrorMessage(ConfigManagerErrorCode)}");
            sb.AppendLine($"InstalledDisplayDrivers:");
            foreach (string installedDriver in InstalledDisplayDrivers)
                sb.AppendLine($"    {installedDriver}");
            sb.AppendLine();
            return sb.ToString();
        }

        static string GetPropertyString(System.Management.ManagementObject mo, string propName)
        {
            if (mo == null || string.IsNullOrEmpty(propName))
                return string.Empty;
            return ToPropertyString(mo[propName]);
        }

        static string ToPropertyString(object value)
        {
            if (value == null)
                return string.Empty;
            return value.ToString() ?? string.Empty;
        }

        #region Converted Class Methods
        string ToString(int value)
        {
            return value switch
            {
                1 => @"Other",
                2 => @"Unknown",
                3 => @"Running/Full Power",
                4 => @"Warning",
                5 => @"In Test",
                6 => @"Not Applicable",
                7 => @"Power Off",
                8 => @"Off Line",
                9 => @"Off Duty",
                10 => @"Degraded",
                11 => @"Not Installed",
                12 => @"Install Error",
                13 => @"Power Save - Unknown",
                14 => @"Power Save - Low Power Mode",
                15 => @"Power Save - Standby",
                16 => @"Power Cycle",
                17 => @"Power Save - Warning",
                _ => value.ToString(),
            };
        }
        public string GetConfigManagerErrorMessage(int code)
        {
            if (code < 0 || code >= ConfigManagerErrorCodes.Length)
                return $"Code value is unknown code {code}";
            return ConfigManagerErrorCodes[code];
        }
        public bool IsDiscreteGraphics()
        {
            if (string.IsNullOrEmpty(PNPDeviceID))
                return false;

            if (PNPDeviceID.StartsWith(@"PCI\VEN_8086"))
                return false; //Intel integrated gpu
            if (PNPDeviceID.StartsWith(@"PCI\VEN_10DE"))
                return true;  //Nvidia
            if (PNPDeviceID.StartsWith(@"PCI\VEN_1002"))
                return true;  //AMD
            if (System.Convert.ToUInt32(AdapterRAM) > 1 * 1024 * 1024 * 1024)
                return true;

            return false;
        }
        public void Refresh()
        {
            var newdata = Win32_VideoControllers.GetInstancesByID(DeviceID).FirstOrDefault();
            if (newdata == null)
                return;
            Name = newdata.Name;
            DeviceID = newdata.DeviceID;
            AdapterRAM = newdata.AdapterRAM;
            AdapterDACType = newdata.AdapterDACType;
            Monochrome = newdata.Monochrome;
            DriverVersion = newdata.DriverVersion;
            VideoProcessor = newdata.VideoProcessor;
            VideoArchitecture = newdata.VideoArchitecture;
            VideoMemoryType = newdata.VideoMemoryType;
            PNPDeviceID = newdata.PNPDeviceID;
            Status = newdata.Status;
            Availability = newdata.Availability;
            ConfigManagerErrorCode = newdata.ConfigManagerErrorCode;
            InstalledDisplayDrivers = newdata.InstalledDisplayDrivers;
        }
        #endregion
    }

    public class Win32_VideoControllers
    {
        
        public static System.Collections.Generic.IEnumerable<Win32_VideoController> GetInstances()
        {
            return GetInstances("SELECT * FROM Win32_VideoController");
        }

        public static System.Collections.Generic.IEnumerable<Win32_VideoController> GetInstances(string wql)
        {
            System.Management.ManagementScope scope = GetCIMV2Scope();
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wql);
            using System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            using System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();

            while (enumerator.MoveNext())
            {
                System.Management.ManagementObject current = (System.Management.ManagementObject)enumerator.Current;
                if (current == null)
                    continue;
                yield return new Win32_VideoController(current);
            }
        }

        public static System.Collections.Generic.IEnumerable<Win32_VideoController> GetInstancesByID(string deviceID)
        {
            System.Management.ManagementScope scope = GetCIMV2Scope();
            System.Management.ObjectQuery query = new System.Management.ObjectQuery("SELECT * FROM Win32_VideoController WHERE DeviceID='" + EscapeDeviceId(deviceID).Replace("'", @"\'") + "'");
            using System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            using System.Management.ManagementObjectCollection.ManagementObjectEnumerator enumerator = searcher.Get().GetEnumerator();
            while (enumerator.MoveNext())
            {
                System.Management.ManagementObject current = (System.Management.ManagementObject)enumerator.Current;
                if (current == null)
                    continue;
                yield return new Win32_VideoController(current);
            }
        }

        public static System.Management.ManagementScope GetCIMV2Scope()
        {
            var scope = new System.Management.ManagementScope(@"\\.\ROOT\CIMV2");
            scope.Connect();
            return scope;
        }

        static string EscapeDeviceId(string deviceID)
        {
            if (!deviceID.Contains(@"\\"))
                return deviceID.Replace(@"\", @"\\");
            return deviceID;
        }
    }
}
