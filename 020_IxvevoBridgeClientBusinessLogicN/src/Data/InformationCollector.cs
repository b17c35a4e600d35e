/*
 * Finds a network adapter's physical adapter index and permanent MAC address through WMI queries
 * keyed on its DUID. NICDeviceInfo copies a generic device's properties and adds the two fields
 * that the queries fill. Each InformationCollector method escapes the DUID, queries one MSNdis
 * class, writes the first usable row into the object it was given and returns that same object.
 * Exceptions from the query are logged, not thrown, and the field is left unchanged.
 */
using IXVEVO.Vision.Utils.Logging;
using System.ComponentModel;
using System.Management;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

public class NICDeviceInfo : CDXCore.Interfaces.IDevice
{
    public uint DevInst { get; set; }

    /// <summary>
    /// Stays at -1 when no matching WMI row has a PhysicalAdapterIndex that parses as an int.
    /// </summary>
    public int DeviceIndexNumber { get; set; } = -1;

    public string MACAddress { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string ClassName { get; set; } = string.Empty;

    public string DeviceID { get; set; } = string.Empty;

    public string DeviceInstanceID { get; set; } = string.Empty;

    public string DeviceName { get; set; } = string.Empty;

    public string DUID { get; set; } = string.Empty;

    public IntPtr DevHandle { get; set; } = IntPtr.Zero;

    public string Type { get; set; } = string.Empty;

    public string Status { get; set; } = string.Empty;

    public string ClassGUID { get; set; } = string.Empty;

    public string Model { get; set; } = string.Empty;

    public string Manufacturer { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;

    public string Service { get; set; } = string.Empty;

    public string[] HardwareIDs { get; set; } = [];

    public NICDeviceInfo(CDXCore.Interfaces.IDevice device)
    {
        if (device == null)
        {
            throw new ArgumentNullException(nameof(device));
        }

        // Copy all IDevice properties from the provided device
        Name = device.Name;
        ClassName = device.ClassName;
        DeviceID = device.DeviceID;
        DeviceInstanceID = device.DeviceInstanceID;
        DeviceName = device.DeviceName;
        DUID = device.DUID;
        DevInst = device.DevInst;
        DevHandle = device.DevHandle;
        Type = device.Type;
        Status = device.Status;
        ClassGUID = device.ClassGUID;
        Model = device.Model;
        Manufacturer = device.Manufacturer;
        Description = device.Description;
        Service = device.Service;
        // A null HardwareIDs array on the source device becomes an empty array, so callers can
        // enumerate it without a null check.
        HardwareIDs = device.HardwareIDs ?? [];
    }
}

public class InformationCollector
{
    public static NICDeviceInfo FindDeviceIndex(
        NICDeviceInfo strgNativeTestInput,
        ILogger _logger)
    {
        string strgTPDUID = strgNativeTestInput.DUID;
        // Backslashes are doubled and double quotes escaped so the DUID fits inside the quoted WQL
        // literal; for example, PCI\VEN_1 becomes PCI\\VEN_1.
        strgTPDUID = strgTPDUID.Replace(@"\", @"\\").Replace("\"", "\\\"");

        string strgQuery = @"SELECT * FROM MSNdis_PhysicalMediumType WHERE INSTANCE=""" + strgTPDUID + @"""";

        try
        {
            using ManagementObjectSearcher searcher = new(strgQuery);
            foreach (ManagementObject o in searcher.Get())
            {
                // Rows whose PhysicalAdapterIndex is missing or not an integer are skipped; the
                // first row that parses sets the index and ends the loop.
                if (o["PhysicalAdapterIndex"] != null
                    && int.TryParse(o["PhysicalAdapterIndex"].ToString(), out int index))
                {
                    strgNativeTestInput.DeviceIndexNumber = index;
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            // The exception is swallowed after logging, so the caller gets its input back with
            // DeviceIndexNumber unchanged.
            _logger.Error(0, "Error In DUID Information Collector: " + ex.Message);

        }
        return strgNativeTestInput;
    }
    /// <summary>
    /// Uses the same query pattern as FindDeviceIndex, against MSNdis_EthernetPermanentAddress
    /// instead.
    /// </summary>
    public static NICDeviceInfo FindDeviceMACAddress(NICDeviceInfo strgNativeTestInput, ILogger _logger)
    {
        string strgTPDUID = strgNativeTestInput.DUID;
        strgTPDUID = strgTPDUID.Replace(@"\", @"\\").Replace("\"", "\\\"");
        string strgQuery = @"SELECT * FROM MSNdis_EthernetPermanentAddress WHERE INSTANCE=""" + strgTPDUID + @"""";

        try
        {
            using ManagementObjectSearcher searcher = new(strgQuery);
            foreach (ManagementObject o in searcher.Get())
            {
                // Both checks must pass: the embedded object is present and its Address is a byte
                // array. For example, bytes 0A 1B 2C come out of BitConverter as 0A-1B-2C and are
                // stored as 0A:1B:2C.
                if (o["NdisPermanentAddress"] is ManagementBaseObject address
                    && address["Address"] is byte[] bytes)
                {
                    // The permanent address bytes are stored as colon-separated hexadecimal pairs.
                    strgNativeTestInput.MACAddress = BitConverter.ToString(bytes).Replace('-', ':');
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.Error(0, "Error In DUID Information Collector: " + ex.Message);

        }
        return strgNativeTestInput;
    }
}
