using System;
using System.Linq;
using CDXCore.Interfaces;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    /// <summary>
    /// Contains storage drive information collected from the device driver, 
    /// such as model and manufacturer details.
    /// </summary>
    public class StorageDeviceInfo : IDevice
    {
        public uint DevInst { get; set; }
        /// <summary>
        /// Not set by the constructor. InformationCollector.FindDrvHandStr and FindDriveType fill
        /// these in, and both stay empty when no WMI entry matches DUID.
        /// </summary>
        public string DrvHandleStr { get; set; } = string.Empty;
        public string DriveType { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string ClassName { get; set; } = string.Empty;
        public string DeviceID { get; set; } = string.Empty; // PNP device id
        public string DeviceInstanceID { get; set; } = string.Empty;
        public string DeviceName { get; set; } = string.Empty;
        /// <summary>
        /// Key that InformationCollector compares with CIM_StorageExtent DeviceID.
        /// </summary>
        public string DUID { get; set; } = string.Empty;
        public IntPtr DevHandle { get; set; } = IntPtr.Zero;
        public string Type { get; set; } = string.Empty; // Indicates BIOS, Supplemental etc.
        public string Status { get; set; } = string.Empty; // Represents device status reported by device driver (SetupAPI)
        public string ClassGUID { get; set; } = string.Empty; // Device class GUID
        public string Model { get; set; } = string.Empty; // Product name or model
        public string Manufacturer { get; set; } = string.Empty; // Device of device drivers, such as 'HP' 'Intel'
        public string Description { get; set; } = string.Empty; // Device description
        public string Service { get; set; } = string.Empty; // Driver service name
        public string[] HardwareIDs { get; set; } = Array.Empty<string>(); // Hardware ID's Array

        /// <summary>
        /// Throws ArgumentNullException on a null device. Only HardwareIDs is guarded: a null array
        /// becomes empty. A null string from the source replaces the string.Empty default with
        /// null.
        /// </summary>
        public StorageDeviceInfo(IDevice device)
        {
            if (device == null)
                throw new ArgumentNullException(nameof(device));

            Name = device.Name;
            ClassName = device.ClassName;
            DeviceID = device.DeviceID;
            DeviceInstanceID = device.DeviceInstanceID;
            DeviceName = device.DeviceName;
            DUID = device.DUID;
            DevInst = device.DevInst;
            DevHandle = device.DevHandle;

            // Copy public properties from the same interface
            Type = device.Type;
            Status = device.Status;
            ClassGUID = device.ClassGUID;
            Model = device.Model;
            Manufacturer = device.Manufacturer;
            Description = device.Description;
            Service = device.Service;
            HardwareIDs = device.HardwareIDs ?? Array.Empty<string>();
        }
    }
}
