using System.Collections.Generic;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;

namespace IXVEVO.Vision.HW.Devices
{
    /// <summary>
    /// A hardware device: identity, status, properties and the operations the action interfaces run.
    /// </summary>
    public interface IDeviceItem
    {
        string DeviceID { get; set; }
        string DeviceInstanceID { get; set; }
        string DUID { get; set; }
        string Name { get; set; }
        string Type { get; set; }
        string Status { get; set; }
        string Service { get; set; }
        uint DevInst { get; set; }
        string ErrorDescription { get; set; }
        ItemProperties DeviceProperties { get; set; }
        CDXDataContract DeviceDataContract { get; set; }
        LogItem ResultItem { get; set; }

        bool Copy(IDeviceItem inComing);
        void Clear();
        void OverwriteExcludingConnections(IDeviceItem inComing);
        void DataOverwrite(IDeviceItem inComing);
        string GetClassRegistryValue(string valueName);
        string GetDeviceInstanceIDPathRegistryValue(string valueName);
        PropertyItem GetDeviceInstanceIDPathPropertyItemFromRegistry(string valueName);
        Dictionary<string, string> ReturnDataAsDictionary();
        void SendNotification(string deviceUUID, string reason, string detail, string data);
        void SetDeviceProperty(string name, string value);
        CDXDataContract ConvertToCDXModel();
    }

    /// <summary>
    /// A device that is kept in a device list.
    /// </summary>
    public interface IListDevice : IDeviceItem
    {
    }

    /// <summary>
    /// A list of devices.
    /// </summary>
    public interface IDeviceList : IList<IDeviceItem>
    {
        IDeviceItem FindByDeviceID(string deviceID);

        /// <summary>
        /// Position of the device with that DUID; -1 when it is not in the list.
        /// </summary>
        int FindIndexByDUID(string duid);

        /// <summary>
        /// The devices, by position.
        /// </summary>
        IList<IDeviceItem> List { get; }
    }
}
