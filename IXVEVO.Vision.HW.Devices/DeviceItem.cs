using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Models.DNA;
using IXVEVO.Vision.Utils.Logging;
using Microsoft.Win32;

namespace IXVEVO.Vision.HW.Devices
{
    /// <summary>
    /// Base of the device items: identity and status fields, the property list, CIM (WMI) and
    /// registry lookups, and the result item it sends out through its event sender.
    /// </summary>
    public class DeviceItem : IDeviceItem, IListDevice
    {
        private const string PnPEntityQuery = "SELECT * FROM Win32_PnPEntity WHERE DeviceID = '{0}'";
        private const string ClassRegistryPath = @"SYSTEM\CurrentControlSet\Control\Class\";
        private const string EnumRegistryPath = @"SYSTEM\CurrentControlSet\Enum\";
        private const string DriverPropertyName = "Driver";
        private const string HealthyStatus = "OK";
        private const string PnpDeviceIdPropertyName = "PNPDeviceID";

        public DeviceItem()
        {
        }

        public DeviceItem(IDeviceItem inComing)
        {
            Copy(inComing);
        }

        /// <summary>
        /// A copy of another item; the log file name is where the caller logs about this device.
        /// </summary>
        public DeviceItem(IDeviceItem inComing, string logFileName) : this(inComing)
        {
            LogFileName = logFileName ?? string.Empty;
        }

        /// <summary>
        /// A device of a CDX service device list.
        /// </summary>
        public DeviceItem(DevListSegment inComing)
        {
            if (inComing != null)
            {
                DeviceID = inComing.DeviceID;
                DeviceInstanceID = inComing.DeviceInstanceID;
                DUID = inComing.DUID;
                Name = inComing.Name;
                Type = inComing.Type;
            }
        }

        public string LogFileName { get; set; } = string.Empty;

        public string DeviceID { get; set; } = string.Empty;
        public string DeviceInstanceID { get; set; } = string.Empty;
        public uint DevInst { get; set; }
        public string DUID { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public string Service { get; set; } = string.Empty;
        public string ErrorDescription { get; set; } = string.Empty;
        public ItemProperties DeviceProperties { get; set; } = new ItemProperties();

        /// <summary>
        /// The last CDX contract of this device (task arguments and answers of the CDX service).
        /// </summary>
        public CDXDataContract DeviceDataContract { get; set; } = new CDXDataContract();
        public LogItem ResultItem { get; set; } = new LogItem();

        /// <summary>
        /// Receives the result items and notifications of this device.
        /// </summary>
        public LoggerEventSvc LogEventSender { get; set; } = new LoggerEventSvc();

        #region Copy / clear
        /// <summary>
        /// Copies identity, status and a deep copy of the properties; false for null.
        /// </summary>
        public bool Copy(IDeviceItem inComing)
        {
            if (inComing == null)
            {
                return false;
            }
            DataOverwrite(inComing);
            Status = inComing.Status;
            ErrorDescription = inComing.ErrorDescription;
            return true;
        }

        public void Clear()
        {
            DeviceID = string.Empty;
            DeviceInstanceID = string.Empty;
            DUID = string.Empty;
            Name = string.Empty;
            Type = string.Empty;
            Status = string.Empty;
            Service = string.Empty;
            ErrorDescription = string.Empty;
            DeviceProperties = new ItemProperties();
        }

        /// <summary>
        /// Takes the other item's identity and properties, keeping this item's own connection
        /// (service and status).
        /// </summary>
        public void OverwriteExcludingConnections(IDeviceItem inComing)
        {
            if (inComing == null)
            {
                return;
            }
            string service = Service;
            string status = Status;
            DataOverwrite(inComing);
            Service = service;
            Status = status;
        }

        /// <summary>
        /// Takes the other item's identity, service and properties.
        /// </summary>
        public void DataOverwrite(IDeviceItem inComing)
        {
            if (inComing == null)
            {
                return;
            }
            DeviceID = inComing.DeviceID;
            DeviceInstanceID = inComing.DeviceInstanceID;
            DevInst = inComing.DevInst;
            DUID = inComing.DUID;
            Name = inComing.Name;
            Type = inComing.Type;
            Service = inComing.Service;
            DeviceProperties = new ItemProperties(inComing.DeviceProperties);
        }
        #endregion

        #region Properties
        public bool PropertyExists(string name) => DeviceProperties.GetIndexByName(name) >= 0;

        /// <summary>
        /// Sets a property through its cached index (when it still names that property) and
        /// returns the index to cache.
        /// </summary>
        public int SetPropertyByIndex(int index, string name, string value)
        {
            if (index >= 0 && index < DeviceProperties.Count && string.Equals(DeviceProperties[index].Name, name, StringComparison.OrdinalIgnoreCase))
            {
                DeviceProperties[index].Value = value;
                return index;
            }
            return DeviceProperties.UpdateOrAdd(name, value);
        }

        public void SetDeviceProperty(string name, string value)
        {
            DeviceProperties.UpdateOrAdd(name, value);
        }

        public Dictionary<string, string> ReturnDataAsDictionary()
        {
            Dictionary<string, string> data = DeviceProperties.ToDictionary();
            data[nameof(DeviceID)] = DeviceID;
            data[nameof(DeviceInstanceID)] = DeviceInstanceID;
            data[nameof(DUID)] = DUID;
            data[nameof(Name)] = Name;
            data[nameof(Type)] = Type;
            data[nameof(Status)] = Status;
            return data;
        }

        /// <summary>
        /// The device as a CDX contract: identity and every property.
        /// </summary>
        public CDXDataContract ConvertToCDXModel()
        {
            var contract = new CDXDataContract();
            contract.CoreData.DeviceInfo.DeviceID = DeviceID;
            contract.CoreData.DeviceInfo.DeviceInstanceID = DeviceInstanceID;
            contract.CoreData.DeviceInfo.DUID = DUID;
            contract.CoreData.DeviceInfo.Name = Name;
            contract.CoreData.DeviceInfo.Type = Type;
            foreach (PropertyItem property in DeviceProperties.PropertyList)
            {
                contract.CoreData.DeviceInfo.DevProperties.Properties.Add(new DevProp(property));
            }
            return contract;
        }

        public DeviceDataModel ConvertToJsonModel()
        {
            return new DeviceDataModel
            {
                DeviceID = DeviceID,
                DeviceInstanceID = DeviceInstanceID,
                DUID = DUID,
                Name = Name,
                Type = Type,
                Status = Status,
                Properties = DeviceProperties.ToDictionary()
            };
        }
        #endregion

        #region Data collection
        /// <summary>
        /// Refreshes the data from the CIM table when forced or not yet read, then sends the result.
        /// </summary>
        public void GetDeviceProperties(bool forceDataCollection = false, bool isFusion = false)
        {
            if (forceDataCollection || Status == string.Empty)
            {
                UpdateDataFromCIMTable();
            }
            SendResultOut(ResultItem);
        }

        /// <summary>
        /// Takes identity and properties from a CIM (Win32_PnPEntity) property list.
        /// </summary>
        public void ParseAndFillFromCIMData(ItemProperties inComing)
        {
            if (inComing == null)
            {
                return;
            }
            DeviceProperties.UpdateOrAdd(inComing);
            DeviceID = inComing.GetValueByName(nameof(DeviceID));
            DeviceInstanceID = inComing.GetValueByName(PnpDeviceIdPropertyName);
            if (DeviceInstanceID == string.Empty)
            {
                DeviceInstanceID = DeviceID;
            }
            Name = inComing.GetValueByName(nameof(Name));
            Status = inComing.GetValueByName(nameof(Status));
            Service = inComing.GetValueByName(nameof(Service));
            ErrorDescription = inComing.GetValueByName(nameof(ErrorDescription));
        }

        /// <summary>
        /// Reads the device's Win32_PnPEntity entry: name, status, service and every property.
        /// </summary>
        public void UpdateDataFromCIMTable()
        {
            string id = string.IsNullOrEmpty(DeviceInstanceID) ? DeviceID : DeviceInstanceID;
            try
            {
                using (var searcher = new ManagementObjectSearcher(string.Format(PnPEntityQuery, id.Replace(@"\", @"\\"))))
                {
                    foreach (ManagementBaseObject entry in searcher.Get())
                    {
                        foreach (PropertyData property in entry.Properties)
                        {
                            DeviceProperties.UpdateOrAdd(property.Name, property.Value?.ToString() ?? string.Empty);
                        }
                        Name = entry[nameof(Name)]?.ToString() ?? Name;
                        Status = entry[nameof(Status)]?.ToString() ?? Status;
                        Service = entry[nameof(Service)]?.ToString() ?? Service;
                        ErrorDescription = entry["ErrorDescription"]?.ToString() ?? ErrorDescription;
                    }
                }
                ResultItem = new LogItem { Severity = LogSeverity.normal, Component = Name, LogMessage = Status };
            }
            catch (Exception ex)
            {
                ErrorDescription = ex.Message;
                ResultItem = new LogItem { Severity = LogSeverity.error, Component = Name, LogMessage = ex.Message };
            }
        }
        #endregion

        #region Actions
        /// <summary>
        /// Runs a command through the base action interface.
        /// </summary>
        public LogItem RunAction(string commandName, object inComingData)
        {
            ResultItem = new ActionInterface().RunAction(this, commandName, inComingData);
            return ResultItem;
        }

        /// <summary>
        /// Reports the device status: "OK" is normal, anything else a warning with the error
        /// description.
        /// </summary>
        public void HealthStatus()
        {
            bool healthy = string.Equals(Status, HealthyStatus, StringComparison.OrdinalIgnoreCase);
            ResultItem = new LogItem
            {
                Severity = healthy ? LogSeverity.normal : LogSeverity.warning,
                Component = Name,
                LogMessage = healthy ? Status : (Status + " " + ErrorDescription).Trim(),
                Data = ConvertToJsonModel(),
                DataType = typeof(DeviceDataModel)
            };
        }
        #endregion

        #region Registry
        public string GetClassRegistryValue(string valueName)
        {
            string driver = DeviceProperties.GetValueByName(DriverPropertyName);
            return driver == string.Empty ? string.Empty : ReadRegistryValue(ClassRegistryPath + driver, valueName);
        }

        public string GetDeviceInstanceIDPathRegistryValue(string valueName)
        {
            return DeviceInstanceID == string.Empty ? string.Empty : ReadRegistryValue(EnumRegistryPath + DeviceInstanceID, valueName);
        }

        public PropertyItem GetDeviceInstanceIDPathPropertyItemFromRegistry(string valueName)
        {
            return new PropertyItem(valueName, GetDeviceInstanceIDPathRegistryValue(valueName));
        }

        private static string ReadRegistryValue(string keyPath, string valueName)
        {
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                return string.Empty;
            }
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
                {
                    object value = key?.GetValue(valueName);
                    return value is string[] lines ? string.Join(";", lines) : value?.ToString() ?? string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion

        #region Events
        public void SendResultOut(LogItem item)
        {
            if (item != null)
            {
                LogEventSender.Send(item);
            }
        }

        public void SendNotification(string deviceUUID, string reason, string detail, string data)
        {
            var item = new LogItem
            {
                Severity = LogSeverity.notify,
                Component = deviceUUID,
                LogMessage = string.IsNullOrEmpty(detail) ? reason : reason + ": " + detail,
                Data = data
            };
            LogEventSender.OnNotify(new LoggerEventArgs(item));
        }

        public void OnNotify(object sender, LoggerEventArgs e) => LogEventSender.OnNotify(e);

        public void OnError(object sender, LoggerEventArgs e) => LogEventSender.OnError(e);

        public void OnWarning(object sender, LoggerEventArgs e) => LogEventSender.OnWarning(e);
        #endregion
    }

    /// <summary>
    /// Base action interface: a command that a device's own action interface does not handle is
    /// reported back as not supported by that device.
    /// </summary>
    public class ActionInterface
    {
        public const string NotSupportedMessage = "Command not supported: ";

        public LogItem RunAction(IDeviceItem inComingObj, string commandName, object inComingData)
        {
            return new LogItem
            {
                DataType = typeof(ActionReturn),
                Severity = LogSeverity.warning,
                Component = inComingObj?.Name ?? string.Empty,
                LogMessage = NotSupportedMessage + commandName,
                Data = new ActionReturn { actionStatus = NotSupportedMessage + commandName }
            };
        }
    }
}
