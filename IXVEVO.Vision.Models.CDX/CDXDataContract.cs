using System;
using System.Collections.Generic;
using IXVEVO.Vision.HW.Devices;
using Newtonsoft.Json;

namespace IXVEVO.Vision.Models.CDX
{
    /// <summary>
    /// Request and answer of a CDX task, as JSON: {"CoreData": {...}}.
    /// </summary>
    public class CDXDataContract
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            MissingMemberHandling = MissingMemberHandling.Ignore
        };

        public CDXDataContract()
        {
        }

        /// <summary>
        /// Deep copy of another contract (null gives an empty one).
        /// </summary>
        public CDXDataContract(CDXDataContract inComing)
        {
            if (inComing != null)
            {
                Deserialize(inComing.Serialize());
            }
        }

        public CoreData CoreData { get; set; } = new CoreData();

        /// <summary>
        /// Takes a deep copy of another contract; false (and this one unchanged) when there is
        /// nothing to copy.
        /// </summary>
        public bool Copy(CDXDataContract inComing)
        {
            return inComing != null && Deserialize(inComing.Serialize());
        }

        public string Serialize()
        {
            return JsonConvert.SerializeObject(this, Formatting.None, settings);
        }

        /// <summary>
        /// Fills this contract from JSON; false (and the contract unchanged) when the text is no
        /// contract.
        /// </summary>
        public bool Deserialize(string json)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return false;
            }
            try
            {
                var parsed = JsonConvert.DeserializeObject<CDXDataContract>(json, settings);
                if (parsed?.CoreData == null)
                {
                    return false;
                }
                CoreData = parsed.CoreData;
                return true;
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Deep copies of the contract parts (a null source leaves the defaults).
    /// </summary>
    internal static class ModelCopy
    {
        private static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            NullValueHandling = NullValueHandling.Ignore
        };

        internal static void Fill(object source, object target)
        {
            if (source != null)
            {
                JsonConvert.PopulateObject(JsonConvert.SerializeObject(source, settings), target, settings);
            }
        }
    }

    public class CoreData
    {
        public string TaskID { get; set; } = string.Empty;
        public string TaskName { get; set; } = string.Empty;
        public string TaskVersion { get; set; } = string.Empty;
        public string TestID { get; set; } = string.Empty;
        public string TestName { get; set; } = string.Empty;
        public string TestVersion { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public string Result { get; set; } = string.Empty;
        public int ReturnCode { get; set; }
        public string ReturnMessage { get; set; } = string.Empty;
        public string TimeStamp { get; set; } = string.Empty;
        public StateInfo StateInfo { get; set; } = new StateInfo();
        public DeviceInfo DeviceInfo { get; set; } = new DeviceInfo();
        public DiagnosticInfo DiagnosticInfo { get; set; } = new DiagnosticInfo();
        public TaskArguments TaskArguments { get; set; } = new TaskArguments();
        public UIRender UIRendering { get; set; } = new UIRender();
        public EventLoggerData EventLoggerData { get; set; } = new EventLoggerData();
        public SoftwareInfo SoftwareInfo { get; set; } = new SoftwareInfo();
    }

    public class StateInfo
    {
        public StateInfo()
        {
        }

        public StateInfo(StateInfo inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public string State { get; set; } = string.Empty;
        public int Progress { get; set; }
        public string StartTime { get; set; } = string.Empty;
    }

    public class DeviceInfo
    {
        public DeviceInfo()
        {
        }

        public DeviceInfo(DeviceInfo inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public string DeviceID { get; set; } = string.Empty;
        public string DeviceInstanceID { get; set; } = string.Empty;
        public string DUID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public DevProperties DevProperties { get; set; } = new DevProperties();
        public DevList DevList { get; set; } = new DevList();
        public NICData NICData { get; set; }
        public CPUData CPUData { get; set; }
        public StorageData StorageData { get; set; }
        public BatteryData BatteryData { get; set; }
    }

    /// <summary>
    /// One device property as the service sends it.
    /// </summary>
    public class DevProp
    {
        public DevProp()
        {
        }

        public DevProp(DevProp inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        /// <summary>
        /// A device property as the service model carries it (a single value becomes a one-item array).
        /// </summary>
        public DevProp(PropertyItem inComing)
        {
            if (inComing != null)
            {
                Name = inComing.Name;
                Type = inComing.Type;
                Value = inComing.Value;
                IsArray = inComing.IsArray;
                ValueArray = inComing.IsArray ? new List<string>(inComing.ValueArray) : new List<string> { inComing.Value };
            }
        }

        public string Name { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
        public bool IsArray { get; set; }
        public IList<string> ValueArray { get; set; } = new List<string>();
    }

    public class DevProperties
    {
        public List<DevProp> Properties { get; set; } = new List<DevProp>();
    }

    /// <summary>
    /// One device of a device list.
    /// </summary>
    public class DevListSegment
    {
        public string DeviceID { get; set; } = string.Empty;
        public string DeviceInstanceID { get; set; } = string.Empty;
        public string DUID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
    }

    public class DevList
    {
        public int TotalCount { get; set; }
        public List<DevListSegment> Segment { get; set; } = new List<DevListSegment>();

        public void Add(DevListSegment segment)
        {
            Segment.Add(segment);
            TotalCount = Segment.Count;
        }
    }

    public class DiagnosticInfo
    {
        public DiagnosticInfo()
        {
        }

        public DiagnosticInfo(DiagnosticInfo inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public string DiagnosticID { get; set; } = string.Empty;
        public string DiagnosticName { get; set; } = string.Empty;
        public string DiagnosticComponent { get; set; } = string.Empty;
        public string DiagnosticActivationRequirement { get; set; } = string.Empty;
        public string DiagnosticDataType { get; set; } = string.Empty;
        public IList<IList<IDictionary<string, string>>> DiagnosticData { get; set; }
    }

    public class ArgumentData
    {
        public string TaskArgumentName { get; set; } = string.Empty;
        public string TaskArgumentValue { get; set; } = string.Empty;
    }

    public class TaskArguments
    {
        public TaskArguments()
        {
        }

        public TaskArguments(TaskArguments inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public List<ArgumentData> ArgumentList { get; set; } = new List<ArgumentData>();
    }

    /// <summary>
    /// What the UI shows or asks for a task.
    /// </summary>
    public class UIRender
    {
        public UIRender()
        {
        }

        public UIRender(UIRender inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public const string USER_APPROVAL = "UserApproval";
        public const string USER_APPROVE_ACTION = "Approve";
        public const string USER_DECLINE_ACTION = "Decline";

        public string Message { get; set; } = string.Empty;
        public string MessageID { get; set; } = string.Empty;
        public string MessageLabel { get; set; } = string.Empty;
        public string CategoryType { get; set; } = string.Empty;
        public string Request { get; set; } = string.Empty;
        public string Requestor { get; set; } = string.Empty;
        public string Recipient { get; set; } = string.Empty;
        public UIParameter[] Parameters { get; set; } = new UIParameter[0];

        /// <summary>
        /// Appends a parameter (an action button, a drive, a sub-task ...).
        /// </summary>
        public void AddParameter(UIParameter parameter)
        {
            var parameters = new List<UIParameter>(Parameters ?? new UIParameter[0]) { parameter };
            Parameters = parameters.ToArray();
        }
    }

    /// <summary>
    /// One parameter of a UI request: an action the user can pick, or data shown under a label.
    /// </summary>
    public class UIParameter
    {
        public UIParameter()
        {
        }

        public UIParameter(UIParameter inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public string ActionName { get; set; } = string.Empty;
        public string Label { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public CDXDataContract DataValues { get; set; }
    }

    public class EventModel
    {
        public int EventID { get; set; }
        public string Source { get; set; } = string.Empty;
        public int Severity { get; set; }
        public string Payload { get; set; } = string.Empty;
    }

    public class EventLoggerData
    {
        public EventLoggerData()
        {
        }

        public EventLoggerData(EventLoggerData inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public EventModel evModel { get; set; } = new EventModel();
    }

    public class SoftwareInfo
    {
        public SoftwareInfo()
        {
        }

        public SoftwareInfo(SoftwareInfo inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public string ProductName { get; set; } = string.Empty;
        public string ProductVersion { get; set; } = string.Empty;
    }

    /// <summary>
    /// Names of the CDX tasks.
    /// </summary>
    public class TaskNames
    {
        public const string GetSensorsDevList = "GetSensorsDevList";
        public const string GetSensorCapability = "GetSensorCapability";
        public const string GetSensorProperties = "GetSensorProperties";
    }

    /// <summary>
    /// Battery data of a battery device: its index and the battery test's variables, properties
    /// and results.
    /// </summary>
    public class BatteryData
    {
        public BatteryData()
        {
        }

        public BatteryData(BatteryData inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        public int BatteryIndex { get; set; }
        public BatteryDiagsVariables BatteryDiagsVariables { get; set; } = new BatteryDiagsVariables();
        public BatteryDiagsProperties BatteryDiagsProperties { get; set; } = new BatteryDiagsProperties();
        public BatteryResultDetails BatteryResultDetails { get; set; } = new BatteryResultDetails();
    }

    public class BatteryDiagsVariables
    {
        public ushort BatteryCount { get; set; }
        public ushort WarrantyLength { get; set; }
        public uint SystemBatterySupport { get; set; }
        public ushort CalibrationType { get; set; }
        public short ChargeControlSupported { get; set; }
        public bool ChargeTempOk { get; set; }
        public bool ChargeTest { get; set; }
        public bool TempAlarm { get; set; }
        public ushort ChargeCapacity { get; set; }
        public bool DeepDischarge { get; set; }
        public bool FullCharge { get; set; }
        public bool FullChargeStatus { get; set; }
        public bool BatteryCharge { get; set; }
        public bool LowVoltageDisable { get; set; }
        public bool ACAdapterOK { get; set; }
        public ushort DesignCycleCount { get; set; }
        public bool ACPowerOn { get; set; }
        public string BatteryHealthManagerStr { get; set; } = string.Empty;
        public bool Batt_LTemp { get; set; }
        public uint NonHPBatteryDetection { get; set; }
        public uint RecalledBatteryDetection { get; set; }
        public uint BatteryHealthManagerSetting { get; set; }
        public int BatteryCareFunctionSetting { get; set; }
        public string AcAdapterType { get; set; } = string.Empty;
        public string AdaptiveBatteryOptimizer { get; set; } = string.Empty;
    }

    public class BatteryDiagsProperties
    {
        public ushort DesignCapacity { get; set; }
        public ushort FullChargeCapacity { get; set; }
        public ushort RemainingCapacity { get; set; }
        public ushort MaxError { get; set; }
        public ushort CycleCount { get; set; }
        public ushort Temperature { get; set; }
        public ushort Voltage { get; set; }
        public ushort Current { get; set; }
        public ushort DesignVoltage { get; set; }
        public string Manufacturer { get; set; } = string.Empty;
        public ushort StatusWord { get; set; }
        public ushort CellVoltage1 { get; set; }
        public ushort CellVoltage2 { get; set; }
        public ushort CellVoltage3 { get; set; }
        public ushort CellVoltage4 { get; set; }
        public string SerialNumber { get; set; } = string.Empty;
        public string CTLabel { get; set; } = string.Empty;
    }

    public class BatteryResultDetails
    {
        public uint DeviceInstance { get; set; }
        public uint OverallTestResult { get; set; }
        public uint LogicTestResult { get; set; }
        public uint ChargeTestResult { get; set; }
    }

    public class NICData
    {
        public int NICWmiIndexNumber { get; set; } = -1;
    }

    public class CPUData
    {
        public int CoreCount { get; set; }
        public int stressSeconds { get; set; }
    }

    /// <summary>
    /// Storage data of a drive; di holds the drive information (type, NVMe health log, wear and
    /// further name/value pairs).
    /// </summary>
    public class StorageData
    {
        public StorageData()
        {
        }

        public StorageData(StorageData inComing)
        {
            ModelCopy.Fill(inComing, this);
        }

        /// <summary>
        /// "true" when the NVMe drive supports the device self-test.
        /// </summary>
        public string IsNVMeDSTSupport { get; set; } = string.Empty;
        public StorageDriveInfo di { get; set; } = new StorageDriveInfo();
        public string driveHandleStr { get; set; } = string.Empty;
        public int cylinderLowRegister { get; set; }
        public int cylinderHighRegister { get; set; }
        public int selfTestStatus { get; set; }
        public List<SMART_ATTR> smartAttributes { get; set; } = new List<SMART_ATTR>();

        public ItemProperties GetAsItemProperties() => GetAsItemProperties(string.Empty);

        /// <summary>
        /// The drive information as properties; a prefix is put before every name.
        /// </summary>
        public ItemProperties GetAsItemProperties(string prefix)
        {
            var properties = new ItemProperties();
            foreach (var pair in di)
            {
                properties.UpdateOrAdd(prefix + pair.Key, pair.Value);
            }
            if (!string.IsNullOrEmpty(driveHandleStr))
            {
                properties.UpdateOrAdd(prefix + nameof(driveHandleStr), driveHandleStr);
            }
            return properties;
        }
    }
}

namespace IXVEVO.Vision.Models.CDX
{
    /// <summary>
    /// SCSI address of a drive.
    /// </summary>
    public class SCSIAddress
    {
        public int Adapter { get; set; }
        public int Bus { get; set; }
        public int Target { get; set; }
        public int Lun { get; set; }
    }
}

namespace IXVEVO.Vision.Models.CDX
{
    /// <summary>
    /// Drive information of the storage data: the drive type (8 = NVMe), the NVMe health log, the
    /// SSD wear and the further properties by name.
    /// </summary>
    [JsonObject]
    public class StorageDriveInfo : IEnumerable<KeyValuePair<string, string>>
    {
        public int DriveType { get; set; }
        public int ssdWearPercent { get; set; }
        public NVMeHealthLog nvmeHealthLog { get; set; }
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();

        public string this[string name]
        {
            get => Properties[name];
            set => Properties[name] = value;
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => Properties.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// NVMe SMART / health information log; multi-byte counters are kept as their little-endian
    /// bytes.
    /// </summary>
    public class NVMeHealthLog
    {
        public byte CriticalWarning { get; set; }
        public byte[] Temperature { get; set; } = new byte[2];
        public byte AvailableSpare { get; set; }
        public byte AvailableSpareThreshold { get; set; }
        public byte PercentageUsed { get; set; }
        public byte[] PowerCycle { get; set; } = new byte[16];
        public byte[] PowerOnHours { get; set; } = new byte[16];
        public byte[] UnsafeShutdowns { get; set; } = new byte[16];
        public byte[] MediaErrors { get; set; } = new byte[16];
    }
}

namespace IXVEVO.Vision.HW.Devices
{
    /// <summary>
    /// One SMART attribute of a drive, with its raw value bytes.
    /// </summary>
    public class SMART_ATTR
    {
        public byte[] rawAttributeValue { get; set; } = new byte[0];
    }
}
