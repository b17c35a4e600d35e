/*
 * Lists the printers and other devices recorded in the registry as one JSON array, and can first
 * ask the installed support framework to run a fresh detection. StartDeviceDetection clamps the
 * timeout and, only when CommonUtils.HPSSFIsInstalled() is true, calls DeviceDetectionSSF, which
 * reaches the framework by reflection and stamps a DevicesScanned date. GetDevicesList walks the
 * remote device keys under CurrentUser and then the local ones under LocalMachine. It passes each
 * key to GetDeviceFromRegKey, which filters out removed or inactive entries and builds a Device
 * object. That object is serialized, and Managed and Active flags are spliced onto its end. Keys
 * already shown as remote devices are skipped when the local keys are read, so each device key
 * appears at most once.
 */
using IXVEVO.SupportFramework.Common.Utilities;
using IXVEVO.SupportAssistant.Engine.Utils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Web;

namespace HPWPD.Utils
{
    /// <summary>
    /// The Device Detection class triggers detection of devices available in the system through HPSF, when it is installed,
    /// and composes the list of detected devices from the registry.
    /// </summary>
    class DeviceDetection
    {
        /// <summary>
        /// Entry point for Device Detection.
        /// </summary>
        /// <param name="timeout">Duration in seconds for detection to be done.</param>
        /// <returns>"OK"</returns>
        public virtual async Task<String> StartDeviceDetection(int timeout)
        {
            if (DebugLog.IsDebug)
            {
                DebugLog.LogDebugMessage("DeviceDetection - StartDeviceDetection() - ENTRY", DebugLog.IndentType.None);
            }

            // Any timeout outside 20 to 120 seconds, inclusive, falls back to 30: 10 becomes 30,
            // 60 stays 60, 121 becomes 30.
            int detectionTimeout = timeout;
            if (timeout < 20 || 120 < timeout)
            {
                detectionTimeout = 30;
            }

            // Without the framework nothing is detected, and the caller still gets "OK", so the
            // return value does not show whether detection ran.
            if (CommonUtils.HPSSFIsInstalled())
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("DeviceDetection - StartDeviceDetection() - Do SSF device detection.", DebugLog.IndentType.None);
                }

                DeviceDetectionSSF(detectionTimeout);
            }

            // Exceptions thrown by DeviceDetectionSSF are not caught here, so they surface through
            // the returned task rather than as this string.
            return "OK";
        }

        /// <summary>
        /// Calls IXVEVO SSF to do Device Detection.
        /// </summary>
        /// <param name="timeout">Duration in seconds for detection to be done.</param>
        public void DeviceDetectionSSF(int timeout)
        {
            if (DebugLog.IsDebug)
            {
                DebugLog.LogDebugMessage("DeviceDetection - DeviceDetectionSSF() - ENTRY", DebugLog.IndentType.None);
            }

            // The framework assembly is not referenced at compile time, so the type and its
            // members are named as strings and resolved through DynamicInvoke.
            string assemblyName = "IXVEVO.SupportFramework.ServiceManager";
            string typeName = "IXVEVO.SupportFramework.ServiceManager.Interfaces.ServiceInterface";
            // Fetches the framework's singleton through its Instance member with no target object;
            // the result is the target for both calls below.
            object siObject = DynamicInvoke.Invoke(assemblyName, typeName, "Instance", null, null, false, false);
            // Starts detection on the singleton with the clamped timeout and the literal "0";
            // failures here are not caught and leave this method before the date is written.
            object rc = DynamicInvoke.Invoke(assemblyName, typeName, "StartDeviceDetections", new object[] { timeout, "0" }, siObject, true, false);
            
            if (DebugLog.IsDebug)
            {
                DebugLog.LogDebugMessage("DeviceDetection - DeviceDetectionSSF() - StartDeviceDetections return: " + rc.ToString(), DebugLog.IndentType.None);
            }

            // To force later refresh of site data files for all the OCF supported printers.  (OCF-269:Bug-CWA:Support check for all supported devices is failed.)
            try 
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("DeviceDetection - DeviceDetectionSSF() - Set DevicesScanned to current date", DebugLog.IndentType.None);
                }

                // put into HPSF another global registry key for such purpose. HPSF won't write such key.
                string currentDate = DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
                // Writes today's date as eight invariant-culture digits (year, month, day) under
                // the DevicesScanned name, with an empty device id as the first argument. Because
                // it is read back from the registry, a later run can tell when devices were last
                // scanned.
                DynamicInvoke.Invoke(assemblyName, typeName, "AddOrModifyDeviceProperty", new object[] { "", "DevicesScanned", currentDate, RegistryValueKind.String }, siObject, true, false);
            }
            catch (Exception ex)
            {
                // A failed date write is only logged, so detection counts as done even when the
                // stamp is missing.
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("DeviceDetection - DeviceDetectionSSF() - Failed to save registry value DevicesScanned: " + ex.Message, DebugLog.IndentType.None);
                }
            }
        }      

        /// <summary>
        /// Get available devices from registry keys.
        /// </summary>
        /// <returns>a string contains detected printers</returns>
        public string GetDevicesList(IAvailableDiagsUtil diagsUtil)
        {
            // retStr is the final joined list, and the remote and local parts are collected
            // separately so the local devices can be placed first at the end.
            string retStr = string.Empty;
            string remoteDevicesStr = string.Empty;
            string localDevicesStr = string.Empty;
            // Counts emitted devices from 1 and is passed to each GetDeviceFromRegKey call; it
            // only advances when a device string is produced.
            int deviceCounter = 1;
            // Records the subkey names already emitted, so the local pass can skip a device that
            // the remote pass has shown.
            List<string> deviceKeys = new List<string>();
                       
            try
            {
                // Read remote devices from registry
                using (RegistryKey remotekey = Registry.CurrentUser.OpenSubKey(CommonUtils.RemoteDevicesRegPath))
                {
                    // Check for remote devices
                    if (remotekey != null)
                    {
                        // Each subkey under the remote path is treated as one device, keyed by its
                        // name.
                        foreach (string keyName in remotekey.GetSubKeyNames())
                        {
                            using (RegistryKey deviceKey = remotekey.OpenSubKey(keyName))
                            {
                                // An empty string means the device was filtered out, for example
                                // because it is marked removed, so it is neither joined nor
                                // counted.
                                string device = GetDeviceFromRegKey(deviceKey, deviceCounter, true, diagsUtil);
                                if (device != string.Empty)
                                {
                                    if (string.IsNullOrEmpty(remoteDevicesStr))
                                    {
                                        remoteDevicesStr = device;
                                    }
                                    else
                                    {
                                        remoteDevicesStr = remoteDevicesStr + "," + device;
                                    }

                                    deviceCounter++;
                                    // Only emitted remote keys are remembered, so a remote entry
                                    // marked removed does not hide its local counterpart.
                                    deviceKeys.Add(keyName);
                                }
                            }
                        }
                    }
                }

                // Read local devices from registry
                using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(CommonUtils.LocalDevicesRegPath))
                {
                    // Check for local devices
                    if (localKey != null)
                    {
                        // Get Device info from System Info under localKey
                        string localDevice = GetDeviceFromRegKey(localKey, deviceCounter, false, diagsUtil);
                        // The local root key itself is passed first; when its last path segment is
                        // "Devices", GetDeviceFromRegKey treats it as the system's own device.
                        if (localDevice != string.Empty)
                        {
                            if (string.IsNullOrEmpty(localDevicesStr))
                            {
                                localDevicesStr = localDevice;
                            }
                            else
                            {
                                localDevicesStr = localDevicesStr + "," + localDevice;
                            }
                            deviceCounter++;
                        }

                        // The local subkeys come after the root entry, so the system device, when
                        // present, is the first local element.
                        foreach (string keyName in localKey.GetSubKeyNames())
                        {
                            // Remote devices is presented instead of the local devices, skip it
                            if (deviceKeys.Contains(keyName))
                            {
                                // A key already emitted from the remote path is skipped, so the
                                // remote copy wins over the local one.
                                continue;
                            }

                            using (RegistryKey deviceKey = localKey.OpenSubKey(keyName))
                            {
                                localDevice = GetDeviceFromRegKey(deviceKey, deviceCounter, false, diagsUtil);
                                if (localDevice != string.Empty)
                                {
                                    if (string.IsNullOrEmpty(localDevicesStr))
                                    {
                                        localDevicesStr = localDevice;
                                    }
                                    else
                                    {
                                        localDevicesStr = localDevicesStr + "," + localDevice;
                                    }
                                    deviceCounter++;
                                    // Adding local keys here keeps the list accurate, although no
                                    // later pass reads it.
                                    deviceKeys.Add(keyName);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends both passes early, but the strings built so far are kept, so
                // the caller gets a partial list instead of an error.
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("Exception in SetKeysforDevices method:" + e.Message, DebugLog.IndentType.None);
                }
            }

            // If not scanned yet, show printer detected by installer first.  (OCF-280:On traditional BIOS machine, PNP name column shows NA for preinstalled printer in printer support page.)
            retStr = localDevicesStr;
            // Local devices come first and remote devices follow; with neither, the result is
            // "[]".
            if (string.IsNullOrEmpty(retStr))
            {
                retStr = remoteDevicesStr;
            }
            else if (!string.IsNullOrEmpty(remoteDevicesStr))
            {
                retStr = retStr + "," + remoteDevicesStr;
            }
           
            // Each element is already a JSON object, so wrapping the comma-joined text in brackets
            // forms a JSON array.
            return "[" + retStr + "]";
        }

        /// <summary>
        /// Get devices from registry key
        /// </summary>
        private string GetDeviceFromRegKey(RegistryKey deviceKey, int deviceCounter, bool isRemote, IAvailableDiagsUtil diagsUtil)
        {
            bool isFromSystemInfo = false;

            // The key name is the last segment of the full registry path, e.g.
            // "...\Devices\ABC123" gives "ABC123"; the same name is used to look up the local
            // counterpart and as the fallback serial number.
            string keyName = deviceKey.Name.Substring(deviceKey.Name.LastIndexOf("\\") + 1);
            if (keyName == "Devices")
            {
                // A key named "Devices" stands for the system itself and is reported only when
                // SysInfo.IsHPMachine is true; on other machines it yields no entry.
                if (SysInfo.IsHPMachine)
                {
                    isFromSystemInfo = true;
                }
                else
                {
                    return string.Empty;
                }
            }

            // Active is kept as the raw registry string; later steps may raise it to "True" or
            // default it to "False" before it is written as a JSON boolean.
            string active = (string)deviceKey.GetValue("Active", string.Empty);

            // Check for current Profile.json file. Profile can be JSON file (SSF) or XML file (SPOF)
            string ssfProfilePath = string.Empty;

            if (CommonUtils.HPSSFIsInstalled())
            {
                // The profile location depends on whether the framework is installed; only the
                // file's existence is used, to choose which registry value names describe local
                // devices.
                ssfProfilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Hewlett-Calmelix\IXVEVO Support Framework\Profile\Profile.json";
            }
            else
            {
                ssfProfilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Packages\AD2F1837.HPSupportAssistant_v10z8vjag6ke6\LocalCache\Profile\Profile.json";
            }

            bool IsJSONProfilePath = System.IO.File.Exists(ssfProfilePath);

            // Remote keys are filtered only by IsRemoved, while local keys are also filtered by
            // activity and nickname below.
            if (isRemote)
            {
                // Remote Devices
                if (string.Compare((string)deviceKey.GetValue("IsRemoved", string.Empty), "True", true) == 0)
                {
                    return string.Empty;
                }
            }
            else
            {
                // Local Devices
                string nickname = string.Empty;
                string isRemoved = string.Empty;

                // When the JSON profile exists, local devices use the Profile-suffixed values
                // (IsRemovedProfile, NickProfile) in place of IsRemoved and NickName.
                if (IsJSONProfilePath)
                {
                    isRemoved = (string)deviceKey.GetValue("IsRemovedProfile", string.Empty);
                    nickname = (string)deviceKey.GetValue("NickProfile", string.Empty);
                }
                else
                {
                    isRemoved = (string)deviceKey.GetValue("IsRemoved", string.Empty);
                    nickname = (string)deviceKey.GetValue("NickName", string.Empty);
                }

                if (string.Compare(isRemoved, "True", true) == 0)
                {
                    return string.Empty;
                }

                // Inactive devices without nickname are skipped
                if (string.Compare(active, "False", true) == 0 && string.IsNullOrEmpty(nickname))
                {
                    // Drops only a device that is explicitly "False" and has no nickname; an empty
                    // Active value with no nickname still passes and is later reported as
                    // inactive.
                    return string.Empty;
                }
            }

            // Doesn't matter which campaign who has the priority, always check LocalDevices first to see whether it is Active, since the value in remote device is always True if it was exported to remote device regkey at the very beginning of installation.
            if (isRemote)
            {
                // The remote key's own Active value is overridden by the matching local key, found
                // by appending the key name to the local devices path.
                using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(CommonUtils.LocalDevicesRegPath + keyName))
                {
                    if (localKey != null)
                    {
                        // The local value can only raise a remote device to active; a missing or
                        // non-"True" local value leaves the remote value unchanged.
                        if (string.Compare((string)localKey.GetValue("Active", "False"), "True", true) == 0)
                        {
                            active = "True";
                        }
                    }
                }
            }
            // Devices from System Info is always Active, as the old implementation does
            else if (isFromSystemInfo)
            {
                active = "True";
            }

            // A missing Active value is reported as inactive, so the spliced JSON always gets a
            // boolean.
            if (string.IsNullOrEmpty(active))
            {
                active = "False"; 
            }

            string managed = "false"; //if nickname isn't empty, it should be set as managedPrinter
            string nickName = string.Empty;
            if (isRemote)
            {
                nickName = (string)deviceKey.GetValue("NickName", string.Empty);
                if (!string.IsNullOrEmpty(nickName))
                {
                    managed = "true";
                }
            }
            else
            {
                if (IsJSONProfilePath)
                {
                    nickName = (string)deviceKey.GetValue("NickProfile", string.Empty);
                    if (!string.IsNullOrEmpty(nickName))
                    {
                        managed = "true";
                    }
                }
                else
                {
                    nickName = (string)deviceKey.GetValue("NickName", string.Empty);

                    if (!string.IsNullOrEmpty(nickName))
                    {
                        managed = "true";
                    }
                    // Take DORDALIO desktop as managed printer
                    else if (isFromSystemInfo)
                    {
                        // A system-info device with no nickname still counts as managed when
                        // DORDALIODesktopIsInstalled() is true, or when HPSSFIsInstalled() is
                        // false.
                        if (CommonUtils.DORDALIODesktopIsInstalled())
                        {
                            managed = "true";
                        }
                        else if (!CommonUtils.HPSSFIsInstalled())
                        {
                            managed = "true";                       
                        }
                    }
                }
            }

            // The nested GetValue calls give a priority chain: SimulateSKU, then ProductNumber,
            // then an empty string.
            string simulateSKU = (string)deviceKey.GetValue("SimulateSKU", deviceKey.GetValue("ProductNumber", string.Empty)); // If there is PRESTO mapping, SimulateSKU will be used instead of ProductNumber.
            string productName = (string)deviceKey.GetValue("ProductName", string.Empty);
            string cybeZoAvailable = (string)deviceKey.GetValue("ProductType", "1"); // For old builds whose BiosAvailable_A or SMBIOSAvailable_A may not have the info, fall back on ProductType
            string productLineCode = (string)deviceKey.GetValue("ProductLineCode", string.Empty);
            string productSeriesOid = (string)deviceKey.GetValue("ProductSeriesOid", string.Empty);
            string productNameOid = (string)deviceKey.GetValue("ProductNameOid", string.Empty);
            cybeZoAvailable = (string)deviceKey.GetValue("ProductType", "1"); // For old builds whose BiosAvailable_A or SMBIOSAvailable_A may not have the info, fall back on ProductType (0 - ?, 1 - Printer, 2-Scanner)
            string detectMethod = FormatDetectMethod((string)deviceKey.GetValue("DetectMethod", string.Empty));
            // The serial follows the same chain, SimulateSerial then SerialNumber, and an empty
            // result falls back to the key name, so Sn is never empty for a named key.
            string serialNumber = (string)deviceKey.GetValue("SimulateSerial", deviceKey.GetValue("SerialNumber", string.Empty));
            if (serialNumber == string.Empty)
            {
                serialNumber = keyName;
            }

            if (DebugLog.IsDebug)
            {
                DebugLog.LogDebugMessage("Composing deviceStr for " + serialNumber, DebugLog.IndentType.None);
            }

            Device device = new Device();
            device.Pn = HttpUtility.UrlEncode(FormatProductNumber(simulateSKU));
            device.Sn = serialNumber;
            device.Pl = productLineCode;
            device.PName = HttpUtility.UrlEncode(productName);
            device.sOid = productSeriesOid;
            device.pOid = productNameOid;
            // ProductType defaults to "1" when absent; the registry string is converted to the
            // integer Type field.
            device.Type = Convert.ToInt32(cybeZoAvailable);
            device.DetectMethod = detectMethod;
            device.Location = (string)deviceKey.GetValue("Location");

            if (isFromSystemInfo)
            {
                // Only the system's own entry carries SysID; other devices leave it null.
                device.SysID = SysInfo.SysID;
            }

            string serialNumberForWarranty = serialNumber;
            // The system's own serial is blanked for warranty lookup, so the machine entry gets no
            // usage data, and GetAvailableDiags receives an empty serial for it.
            if (serialNumberForWarranty == SysInfo.SerialNumber)
            {
                serialNumberForWarranty = string.Empty;
            }

            WarrantyUtil warrantyUtil = new WarrantyUtil(serialNumberForWarranty);
            device.WSD = warrantyUtil.WSD;
            device.WED = warrantyUtil.WED;
            device.CED = warrantyUtil.CED;

            // UsageData
            if (!string.IsNullOrEmpty(serialNumberForWarranty))
            {
                // Paper count, ink levels and the Masl value are read only for devices with a
                // warranty serial, so they stay null on the system entry.
                device.UsedPaperCount = PrinterUtil.GetPaperCount(deviceKey);
                device.Inklevels = PrinterUtil.GetInkLevel(deviceKey, serialNumber);
                device.Masl = PrinterUtil.GetMasl(deviceKey);
            }

            // Available SSF diagnostics          
            
            device.AvailableDiags = diagsUtil.GetAvailableDiags(serialNumberForWarranty, cybeZoAvailable, isRemote, productLineCode);

            // Generate device string
           
            string deviceStr = SerializeUtil.Serialize(device);
            // The serialized object is expected to end in a closing brace; removing that last
            // character lets Managed and Active be appended inside the same JSON object.
            deviceStr = deviceStr.Substring(0, deviceStr.Length - 1);
            // Managed is already "true" or "false", and Active is lowercased, so "True" becomes
            // true. A serialized {"Pn":"X"} ends as {"Pn":"X","Managed":true,"Active":true}.
            deviceStr = deviceStr + ",\"Managed\":" + managed + ",\"Active\":" + active.ToLowerInvariant() + "}";

            return deviceStr;
        }

        /// <summary>
        /// Format product number
        /// </summary>
        public static string FormatProductNumber(string productNumber)
        {
            // Null and empty product numbers both become an empty string, which then URL-encodes
            // to empty.
            if (string.IsNullOrEmpty(productNumber))
            {
                return string.Empty;
            }

            char[] pnCharArr = null;
            // Only the first 15 characters are kept; a 20-character number loses its last five.
            if (productNumber.Length > 15)
            {
                pnCharArr = productNumber.Substring(0, 15).ToCharArray();
            }
            else
            {
                pnCharArr = productNumber.ToCharArray();
            }

            for (int i = 0; i < pnCharArr.Length; i++)
            {
                char c = pnCharArr[i];
                // Supported characters are letters, digits, '_', '#' and ' '; any other character is replaced by '_'
                if (!Char.IsLetterOrDigit(c) && c != '_' && c != '#' && c != ' ')
                {
                    // Each unsupported character is replaced one for one, so length is kept:
                    // "AB-12/CD" becomes "AB_12_CD".
                    pnCharArr[i] = '_';
                }
            }

            return new string(pnCharArr);
        }

        /// <summary>
        /// Format detect method
        /// </summary>
        private string FormatDetectMethod(string detectMethod)
        {
            // A missing DetectMethod gives an empty string and is not classified as LAN.
            if (string.IsNullOrEmpty(detectMethod))
            {
                return string.Empty;
            }

            // The match is case-insensitive and by substring, so "usb001" and "NetUSB" both give
            // "USB".
            if (detectMethod.ToUpper().Contains("USB"))
            {
                return "USB";
            }

            // "INP" must match the whole value, ignoring case; "INP2" is not matched here.
            if (detectMethod.ToUpper() == "INP")
            {
                return "INP";
            }

            // Any other non-empty method, such as "WSD", is reported as "LAN".
            return "LAN";
        }
    }

    /// <summary>
    /// This class holds required device proerties for devices page.
    /// </summary>
    class Device
    {
        /// <summary>
        /// Product number after FormatProductNumber and URL encoding.
        /// </summary>
        public string Pn { get; set; }

        /// <summary>
        /// Serial number after the SimulateSerial, SerialNumber and key name fallbacks.
        /// </summary>
        public string Sn { get; set; }

        public string Pl { get; set; }

        /// <summary>
        /// Product name, URL-encoded, so spaces and other special characters arrive escaped.
        /// </summary>
        public string PName { get; set; }

        public string sOid { get; set; }

        public string pOid { get; set; }

        /// <summary>
        /// Set only for the entry built from the "Devices" key.
        /// </summary>
        public string SysID { get; set; }

        /// <summary>
        /// Integer form of the ProductType registry value, defaulting to 1.
        /// </summary>
        public int Type { get; set; }

        public string DetectMethod { get; set; }

        public string WSD { get; set; }

        /// <summary>
        /// WSD, WED and CED are copied as given by WarrantyUtil for the serial, or for an empty
        /// serial on the system entry.
        /// </summary>
        public string WED { get; set; }

        public string CED { get; set; }

        public string Location { get; set; }

        public string Inklevels { get; set; }

        /// <summary>
        /// UsedPaperCount, Inklevels and Masl stay null unless the device has a warranty serial;
        /// Managed and Active are not properties here because they are appended to the serialized
        /// text.
        /// </summary>
        public string UsedPaperCount { get; set; }

        public string AvailableDiags { get; set; }

        public string Masl { get; set; }
    }

}
