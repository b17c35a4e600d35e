using CDXCore.Interfaces;
using IXVEVO.Vision.Models.CDX;
using System;
using System.Linq;
using System.Management;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    /// <summary>
    /// Provides utility methods for identifying and classifying storage drives using WMI queries and CIM semantics.
    /// Includes handle name lookup by DUID, drive index retrieval, and media type classification using hardware identifiers.
    /// </summary>
    public class InformationCollector
    {
        // Get HP DiskDrive handle string by DUID
        public static StorageDeviceInfo FindDrvHandStr(StorageDeviceInfo strgNativeTestInput)
        {
            // Scans every CIM_StorageExtent instance and keeps the last match. The input is
            // updated in place and returned. DrvHandleStr is left unchanged when nothing matches,
            // and a null DUID matches nothing.
            string strSerialNumber = strgNativeTestInput.DUID;
            var searcher = new ManagementObjectSearcher("SELECT * FROM CIM_StorageExtent");
            foreach (var extent in searcher.Get())
            {
                if ((extent["DeviceID"]?.ToString()).Equals(strSerialNumber, StringComparison.OrdinalIgnoreCase))
                {
                    // A null Name overwrites any handle string set earlier.
                    strgNativeTestInput.DrvHandleStr = extent["Name"]?.ToString();
                }
            }
            return strgNativeTestInput;
        }

        /// <summary>
        /// Retrieves the physical drive index for a given DUID using WMI disk properties. 
        /// Useful for low-level device access and control.
        /// </summary>
        public static int GetDriveIndexByDUID(string duid)
        {
            // -1 means no match or failure. Any exception, including int.Parse on a missing or
            // non-numeric Index, is caught and turned into -1. The last match wins.
            int driveIndex = -1;
            try
            {
                var searcher = new ManagementObjectSearcher("SELECT * FROM CIM_StorageExtent");
                foreach (var extent in searcher.Get())
                {
                    if ((extent["DeviceID"]?.ToString()).Equals(duid, StringComparison.OrdinalIgnoreCase))
                    {
                        driveIndex = int.Parse(extent["Index"]?.ToString());
                    }
                }
            }
            catch (Exception)
            {
                driveIndex = -1;
            }
            return driveIndex;
        }

        /// <summary>
        /// Classifies a storage drive as SSD, USB, or Non-SSD using SerialNumber, DeviceID, and CIM MediaType data.
        /// Combines heuristic and WMI approaches for greater accuracy.
        /// </summary>
        public static StorageDeviceInfo FindDriveType(StorageDeviceInfo strgNativeTestInput)
        {
            // DeviceID is compared exactly and case-sensitively here, unlike the OrdinalIgnoreCase
            // lookups above. Checks run in priority order: a USBSTOR device ID wins over any media
            // type, then the "Unspecified" MediaType applies, and only what is left goes to
            // MSFT_PhysicalDisk.
            var searcher = new ManagementObjectSearcher("SELECT * FROM CIM_StorageExtent");
            foreach (ManagementObject disk in searcher.Get())
            {
                string deviceID = disk["DeviceID"]?.ToString() ?? "";
                if (deviceID == strgNativeTestInput.DUID)
                {
                    string deviceModel = disk["Model"]?.ToString()?.Trim();
                    string deviceSerialNumber = disk["SerialNumber"]?.ToString()?.Trim();
                    // A missing MediaType becomes "Unknown", which matches neither string below,
                    // so the drive falls through to the MSFT_PhysicalDisk lookup.
                    string mediaType = disk["MediaType"]?.ToString() ?? "Unknown";

                    if (deviceID.IndexOf("USBSTOR", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        strgNativeTestInput.DriveType = DriveTypes.DriveTypeUSB;
                        continue;
                    }

                    // "Fixed hard disk media" is reported for every internal disk, SSD or HDD, so
                    // it decides nothing: such drives go to the MSFT_PhysicalDisk lookup below.

                    if (mediaType.Equals("Unspecified", StringComparison.OrdinalIgnoreCase))
                    {
                        if (deviceID.IndexOf("USBSTOR", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            strgNativeTestInput.DriveType = DriveTypes.DriveTypeUSB;
                        }
                        else
                        {
                            strgNativeTestInput.DriveType = DriveTypes.DriveTypeSSD;
                        }
                        continue;
                    }

                    // Model and serial are trimmed so that padding doesn't defeat the exact string
                    // compare in TryGetMediaTypeFromCIM.
                    if (TryGetMediaTypeFromCIM(deviceModel, deviceSerialNumber, out string cimMediaType))
                    {
                        if (cimMediaType == DriveTypes.DriveTypeUSB)
                        {
                            strgNativeTestInput.DriveType = DriveTypes.DriveTypeUSB;
                        }
                        else if (cimMediaType == DriveTypes.DriveTypeSSD)
                        {
                            strgNativeTestInput.DriveType = DriveTypes.DriveTypeSSD;
                        }
                        else
                        {
                            // NVMe and Unknown results from the lookup both end up as NonSSD here.
                            strgNativeTestInput.DriveType = DriveTypes.DriveTypeNonSSD;
                        }
                    }
                    else
                    {
                        strgNativeTestInput.DriveType = DriveTypes.DriveTypeNonSSD; // No media type info found
                    }
                }
            }
            return strgNativeTestInput;
        }

        /// <summary>
        /// Attempts to retrieve the drive's media type from WMI using model and serial number as matching keys.
        /// </summary>
        private static bool TryGetMediaTypeFromCIM(string model, string serial, out string mediaType)
        {
            // The out value matters only when the method returns true. Every false path leaves
            // DriveTypeSSD in it.
            mediaType = DriveTypes.DriveTypeSSD;
            try
            {
                // Queries a different namespace from the default root\cimv2 used above. A failed
                // Connect lands in the catch and yields false.
                var scope = new ManagementScope("root\\Microsoft\\Windows\\Storage");
                scope.Connect();

                var query = new ObjectQuery("SELECT FriendlyName, MediaType, SerialNumber FROM MSFT_PHYSICALDISK");
                using (var searcher = new ManagementObjectSearcher(scope, query))
                {
                    foreach (ManagementObject drive in searcher.Get())
                    {
                        string name = drive["FriendlyName"]?.ToString()?.Trim();
                        string driveSerial = drive["SerialNumber"]?.ToString()?.Trim();

                        // Matches on serial or on model against FriendlyName. Null or empty keys
                        // are skipped so that two blanks never match each other. The first
                        // matching disk wins, unlike the last-match loops above.
                        if ((!string.IsNullOrEmpty(serial) && serial == driveSerial) ||
                            (!string.IsNullOrEmpty(model) && model == name))
                        {
                            ushort type = (ushort)(drive["MediaType"] ?? 0);

                            switch (type)
                            {
                                // MSFT_PhysicalDisk.MediaType: 3 is HDD, 4 is SSD (NVMe drives included).
                                case 4: mediaType = DriveTypes.DriveTypeSSD; break; // SSD
                                case 3: mediaType = DriveTypes.DriveTypeNonSSD; break; // HDD
                                // Any other code maps to Unknown, which FindDriveType then records
                                // as NonSSD.
                                default: mediaType = DriveTypes.DriveTypeUnknown; break;
                            }
                            return true;
                        }
                    }
                }
            }
            catch
            {
                // Internal WMI failure, ignore silently
            }

            return false;
        }
    }
}
