/*
 * Collects printer records from two registry locations, asks a dynamically loaded solutions client
 * about every device that has a network location, and then stores each device's ink or toner
 * levels, impression count and subscription flag. DownloadLEDMFiles drives the whole pass: it
 * merges the local (machine-wide) and remote (per-user) lists, runs GetMessages once over the
 * merged list, then calls SetInkLevel, SetPaperCount and SetMasl for each printer in that order.
 * The setters read the per-device XML files under CommonUtils.DevicesFilePath\<serial>\ and write
 * their results to the registry, through IRegistryHelper for local devices or directly under the
 * current user's key for remote ones. The ink and paper steps also add dated entries to one
 * UsageHistory.json per device, so both history builders read, modify and rewrite the same file.
 * Failures are caught inside each method and only logged when debugging is on, so a problem with
 * one printer or one step never stops the rest.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Microsoft.Win32;
using IXVEVO.SupportFramework.Common.Utilities;
using IXVEVO.SupportFramework.Common.Security;
using System.Reflection;
using IXVEVO.SupportAssistant.Engine.Utils;

namespace HPWPD.Utils
{
    /// <summary>
    /// Static helper with no instance state beyond the cached assembly folder; all members are
    /// static and called from DownloadLEDMFiles or, for the Get* readers, by callers that already
    /// hold a device registry key.
    /// </summary>
    class PrinterUtil
    {
        /// <summary>
        /// Cache for IDFAssemblyPath; null until the first read, after which the chosen folder is
        /// kept for the process lifetime.
        /// </summary>
        static string _idfAssemblyPath;

        /// <summary>
        /// Folder, ending in a backslash, that holds the solutions client assemblies, so callers
        /// can append a bare file name to it.
        /// </summary>
        static string IDFAssemblyPath
        {
            get
            {
                // Only the first read decides the folder; a later change in install state has no
                // effect once the value is cached.
                if (!string.IsNullOrEmpty(_idfAssemblyPath)) return _idfAssemblyPath;
                // When the support framework is installed, its Modules folder under
                // CommonUtils.ProgramFilesPath is used.
                if (CommonUtils.HPSSFIsInstalled())
                {
                    _idfAssemblyPath = CommonUtils.ProgramFilesPath + @"\Hewlett-Calmelix\IXVEVO Support Solutions\Modules\";
                }
                else
                {
                    // Otherwise the folder is found relative to the running executable: the parent
                    // of the entry assembly's directory plus Resources\SolutionFinder\.
                    string assemblyDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                    _idfAssemblyPath = Directory.GetParent(assemblyDirectory).FullName + @"\Resources\SolutionFinder\";
                }
                return _idfAssemblyPath;
            }
        }

        #region Methods to get device usage info
        /// <summary>
        /// Entry point for the usage-data pass; it returns nothing and swallows all exceptions, so
        /// callers cannot tell whether any device was updated.
        /// </summary>
        internal static void DownloadLEDMFiles(IRegistryHelper registryHelper)
        {
            try
            {
                List<PrinterInfo> localDevices = GetProductList();
                List<PrinterInfo> remoteDevices = GetRemoteProductList();
              
                // Remote devices are appended only when their serial number is not already in the
                // local list, so on a duplicate serial the local record, with IsRemote false, is
                // kept.
                if (remoteDevices != null && remoteDevices.Count > 0)
                {
                    // GetProductList returns null rather than an empty list when no local key or
                    // subkeys exist, so a list is created here before remote entries are merged
                    // in.
                    if (localDevices == null)
                        localDevices = new List<PrinterInfo>();

                    foreach (PrinterInfo remoteDevice in remoteDevices)
                    {
                        if (!localDevices.Exists(o => o.SerialNumber == remoteDevice.SerialNumber))
                        {
                            localDevices.Add(remoteDevice);
                        }
                    }
                }

                // Both sources empty or missing ends the pass with no registry or file writes.
                if (localDevices == null || localDevices.Count == 0) return;

                // Only devices with a non-empty Location value are kept; the same filtered list is
                // sent to GetMessages and to the per-device setters.
                List<PrinterInfo> products = new List<PrinterInfo>();
                foreach (PrinterInfo printer in localDevices)
                {
                    if (!String.IsNullOrEmpty(printer.IpAddress))
                        products.Add(printer);
                }

                // Solutions are requested once for the whole batch before any per-device values
                // are written.
                GetMessages(products);

                // Each printer's three setters run one after another; each has its own catch, so a
                // failure in one step still lets the next step run for the same printer.
                foreach (PrinterInfo printer in products)
                {
                    SetInkLevel(printer.SerialNumber, printer.IsRemote, registryHelper);
                    SetPaperCount(printer.SerialNumber, printer.IsRemote, registryHelper);
                    SetMasl(printer.SerialNumber, printer.IsRemote, registryHelper);
                }

            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("PrinterUtil - DownloadLEDMFiles() - Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the lowercased country and language codes sent with every product instance URI,
        /// replacing the language for three country codes.
        /// </summary>
        static DeviceServiceMappedLocale GetDeviceServiceMappedLocale()
        {
            DeviceServiceMappedLocale locale = new DeviceServiceMappedLocale();
            // A null LC or CC would throw here, and the exception reaches GetMessages's catch, so
            // no solutions are requested.
            string languageCode = CommandLineParser.LC.ToLower(); 
            string countryCode = CommandLineParser.CC.ToLower();

            // Handle localization with country code and language code
            // For China, TW and HK, Language code should be named properly
            string mappedLanguageCode = languageCode;
            // Only the country code picks the Chinese script; for example, LC "EN" with CC "HK"
            // gives language "zh-hant" and country "hk", while any other country keeps the
            // lowercased LC unchanged.
            switch (countryCode)
            {
                case "cn":
                    mappedLanguageCode = "zh-hans";
                    break;
                case "tw":
                    mappedLanguageCode = "zh-hant";
                    break;
                case "hk":
                    mappedLanguageCode = "zh-hant";
                    break;
            }
            
            locale.CountryCode = countryCode;
            locale.LanguageCode = mappedLanguageCode;
            return locale;
        }

        /// <summary>
        /// Loads the solutions client by reflection, builds one product instance per printer and
        /// asks the client to find solutions for all of them in a single FindSolutions call.
        /// </summary>
        private static void GetMessages(List<PrinterInfo> printers)
        {
            // Determine idf url for the local active device, set up the default url
            string idfUrl = "https://diagnostics.example/ediags";
            // A non-empty IdfUrl value under this machine key replaces the default endpoint; a
            // missing key, missing value or empty string keeps the default.
            RegistryKey idfKey = Registry.LocalMachine.OpenSubKey(@"Software\" + CommonUtils.Set64BitPath() + @"Velvito-Calmelix\HPSSF");
            if (idfKey != null)
            {
                if (idfKey.GetValue("IdfUrl") != null)
                {
                    string url = idfKey.GetValue("IdfUrl").ToString();
                    if (!string.IsNullOrEmpty(url))
                    {
                        idfUrl = url;
                    }
                }
                idfKey.Close();
            }

            // Type and assembly names are resolved at run time from IDFAssemblyPath, so no
            // compile-time reference to the client libraries is needed.
            string idfAssemblyPath = IDFAssemblyPath + @"IXVEVO.SSF.Controllers.IdfClient.dll";
            string idfClient = @"IXVEVO.SSF.Controllers.IdfClient.IdfChecker";
            string idfClientParams = @"IXVEVO.SSF.Controllers.IdfClient.IdfClientParams";
            string svcClientAssemblyPath = IDFAssemblyPath + @"IXVEVO.SSF.Common.dll";
            string deviceServiceCollection = @"IXVEVO.SSF.Common.ProductInstance";
            try
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Start get printers solutions.");
                // OnCheck stays null, so no progress callback is handed to the checker.
                Action<int, DateTime, Object> OnCheck = null;
                Object checker = null;
                if (new Version(FileVersionInfo.GetVersionInfo(idfAssemblyPath).FileVersion) >= new Version("1.2.1.0"))
                {
                    checker = DynamicInvoke.Invoke(idfAssemblyPath, idfClient, null, new Object[] { idfUrl, false, OnCheck, true }, null, false, false);
                }
                else
                {
                    checker = DynamicInvoke.Invoke(idfAssemblyPath, idfClient, null, new Object[] { idfUrl, false, OnCheck }, null, false, false);
                }
                
                // A fresh client parameters object is created here; the product instances and
                // service names are set on it further down before it is passed to FindSolutions.
                Object param = DynamicInvoke.Invoke(idfAssemblyPath, idfClientParams, null, null, null, true, false);
                DeviceServiceMappedLocale deviceServiceLocale = GetDeviceServiceMappedLocale();
                Array deviceServiceArray = null;
                int loopIndex = 0;

                // The common assembly is loaded only if WinTrust.VerifyHPSignature accepts it;
                // when the check fails or the list is empty, nothing is sent and the method just
                // returns.
                if (WinTrust.VerifyHPSignature(svcClientAssemblyPath) && printers.Count > 0)
                {
                    // The array is typed with the ProductInstance type from the loaded assembly
                    // and sized to the printer count, and loopIndex fills it in list order, so
                    // every slot is set once.
                    deviceServiceArray = Array.CreateInstance(Assembly.LoadFrom(svcClientAssemblyPath).GetType(deviceServiceCollection), printers.Count);
                    Dictionary<string, string> productInstances = new Dictionary<string, string>();
                    foreach (PrinterInfo scannedPrinterInfo in printers)
                    {
                        // Check if it's for USB printer
                        String typeInstance = "http://";
                        // DeviceType is matched case-insensitively on "usb"; any other device
                        // type, including an empty one, uses the http scheme.
                        if (scannedPrinterInfo.DeviceType.ToLower().Contains("usb"))
                        {
                            typeInstance = "usb://";
                        }

                        String deviceServicectUri = typeInstance + scannedPrinterInfo.IpAddress + "?productline=" + scannedPrinterInfo.ProductLineCode + "&ProductNumber=" + scannedPrinterInfo.ProductNumber
                            + "&ProductName=" + scannedPrinterInfo.ProductName + "&lc=" + deviceServiceLocale.LanguageCode + "&cc=" + deviceServiceLocale.CountryCode + "&client=HPWPD";

                        if (DebugLog.IsDebug) DebugLog.LogDebugMessage("PrinterUtil - GetMessages() - ProductInstance: " + deviceServicectUri + "&SerialNumber=" + scannedPrinterInfo.SerialNumber);

                        // The dictionary key is the lowercased URI without the serial number,
                        // paired with that serial.
                        productInstances.Add(deviceServicectUri.ToLower(), scannedPrinterInfo.SerialNumber);
                        // Each product instance is built from the URI with the serial number
                        // appended as one more query parameter, the same string written to the
                        // debug log above.
                        Object deviceService = DynamicInvoke.Invoke(svcClientAssemblyPath, deviceServiceCollection, null, deviceServicectUri + "&SerialNumber=" + scannedPrinterInfo.SerialNumber, null, false, false);
                        deviceServiceArray.SetValue(deviceService, loopIndex);
                        loopIndex++;
                    }

                    // Product instances and the three service names are set on param before the
                    // search starts, so FindSolutions sees the complete request.
                    DynamicInvoke.Invoke(idfAssemblyPath, idfClientParams, "ProductInstances", deviceServiceArray, param, true, false);
                    DynamicInvoke.Invoke(idfAssemblyPath, idfClientParams, "Services", new string[] { "SFS", "OCV", "CQS" }, param, true, false);
                    if (DebugLog.IsDebug) DebugLog.LogDebugMessage("PrinterUtil - GetMessages() - Start to get solutions");
                    DynamicInvoke.Invoke(idfAssemblyPath, idfClient, "FindSolutions", param, checker, true, false);
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("PrinterUtil - GetMessages() - Exception : " + ex.Message);
            }
        }
   
        /// <summary>
        /// Reads local printers from the machine-wide devices key; each subkey name is taken as the
        /// serial number and its values fill the other fields.
        /// </summary>
        private static List<PrinterInfo> GetProductList()
        {
            RegistryKey devicesRegKey = Registry.LocalMachine.OpenSubKey(CommonUtils.LocalDevicesRegPath);
            // Returns null, not an empty list, when the key is missing or has no subkeys;
            // DownloadLEDMFiles checks for both.
            if (devicesRegKey == null) return null;

            var productIds = devicesRegKey.GetSubKeyNames();

            if (productIds == null || productIds.Length == 0) return null;

            List<PrinterInfo> list = new List<PrinterInfo>();

            foreach (string productId in productIds)
            {
                RegistryKey deviceKey = devicesRegKey.OpenSubKey(productId);
                PrinterInfo info = new PrinterInfo();
                // Missing values default to an empty string, so every string field is non-null; an
                // empty Location later excludes the device from the pass.
                info.IpAddress = (string)deviceKey.GetValue("Location", "");
                info.ProductLineCode = (string)deviceKey.GetValue("ProductLineCode", "");
                info.ProductName = (string)deviceKey.GetValue("ProductName", "");
                info.ProductNumber = (string)deviceKey.GetValue("ProductNumber", "");
                info.SerialNumber = productId;
                info.DeviceType = (string)deviceKey.GetValue("DeviceType", "");
                info.IsRemote = false;
                // Anything from the first "#" onward is cut from the product number, for example
                // "ABC123#XYZ" becomes "ABC123"; a "#" in the first position is kept because the
                // check needs position greater than zero.
                if (!string.IsNullOrEmpty(info.ProductNumber))
                {
                    int position = info.ProductNumber.IndexOf("#");
                    if (position > 0)
                        info.ProductNumber = info.ProductNumber.Substring(0, position);
                }
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// Same reading as GetProductList, but from the current user's remote devices key and with
        /// IsRemote set to true, which later sends writes to that same per-user key.
        /// </summary>
        private static List<PrinterInfo> GetRemoteProductList()
        {
            RegistryKey devicesRegKey = Registry.CurrentUser.OpenSubKey(CommonUtils.RemoteDevicesRegPath);
            if (devicesRegKey == null) return null;

            var productIds = devicesRegKey.GetSubKeyNames();

            if (productIds == null || productIds.Length == 0) return null;

            List<PrinterInfo> list = new List<PrinterInfo>();

            foreach (string productId in productIds)
            {
                RegistryKey deviceKey = devicesRegKey.OpenSubKey(productId);
                PrinterInfo info = new PrinterInfo();
                info.IpAddress = (string)deviceKey.GetValue("Location", "");
                info.ProductLineCode = (string)deviceKey.GetValue("ProductLineCode", "");
                info.ProductName = (string)deviceKey.GetValue("ProductName", "");
                info.ProductNumber = (string)deviceKey.GetValue("ProductNumber", "");
                info.SerialNumber = productId;
                info.DeviceType = (string)deviceKey.GetValue("DeviceType", "");
                info.IsRemote = true;
                if (!string.IsNullOrEmpty(info.ProductNumber))
                {
                    int position = info.ProductNumber.IndexOf("#");
                    if (position > 0)
                        info.ProductNumber = info.ProductNumber.Substring(0, position);
                }
                list.Add(info);
            }
            return list;
        }

        
        /// <summary>
        /// Writes each ink or toner cartridge's state and level to the registry, then records the
        /// cartridges as one dated entry in the usage history.
        /// </summary>
        private static void SetInkLevel(string serialNumber, bool isRemote, IRegistryHelper registryHelper)
        {
            try
            {
                // GetCartridgesWithStatus never returns null, so an empty list simply skips all
                // writes and the history update.
                List<ProductConfig.InkToner> inks = GetCartridgesWithStatus(serialNumber);
                if (inks.Count > 0)
                {
                    List<ProductConfig.Cartridge> inkList = new List<ProductConfig.Cartridge>(); 
                    foreach (var ink in inks)
                    {
                        // Only the type "toner" gets the toner prefix; "ink" and "inkcartridge"
                        // both write under "ink".
                        string keyName = "ink";
                        if (ink.Type == "toner")
                            keyName = "toner";

                        // Remote devices are written straight to the per-user key opened for
                        // writing; a missing device subkey gives null there, the write throws, and
                        // the catch stops the remaining cartridges.
                        if (isRemote)
                        {
                            RegistryKey devicesRegKey = Registry.CurrentUser.OpenSubKey(CommonUtils.RemoteDevicesRegPath + @"\" + serialNumber, true);
                            // For example, a toner with label code "K", state "X" and level "40"
                            // is stored as value "toner_K" with data "X:40"; GetInkLevel splits
                            // this format back apart.
                            devicesRegKey.SetValue(keyName + "_" + ink.Cartridge.N, ink.Cartridge.S + ":" + ink.Cartridge.L);
                        }
                        else
                            registryHelper.SetValueForDevice(serialNumber, keyName + "_" + ink.Cartridge.N, ink.Cartridge.S + ":" + ink.Cartridge.L);

                        inkList.Add(ink.Cartridge);
                    }

                    // The history entry holds all cartridges found in this pass, using the dynamic
                    // XML file's write date, not the current time.
                    BuildInkLevelHistory(serialNumber, inkList);
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception in GetInkLevel method:" + ex.Message);
            }
        }
        
        /// <summary>
        /// Rebuilds the cartridge list from the "ink_" and "toner_" values that SetInkLevel wrote
        /// and returns it as serialized InkLevelsHistory, or null when none are present or parsing
        /// fails.
        /// </summary>
        internal static string GetInkLevel(RegistryKey deviceKey, string serialNumber)
        {
            try
            {
                // Only these twelve value names are read back; a cartridge stored under any other
                // label code is not included.
                List<string> inkPropNames = new List<string>();
                inkPropNames.Add("ink_C");
                inkPropNames.Add("ink_CMY");
                inkPropNames.Add("ink_K");
                inkPropNames.Add("ink_M");
                inkPropNames.Add("ink_pK");
                inkPropNames.Add("ink_Y");
                inkPropNames.Add("toner_C");
                inkPropNames.Add("toner_CMY");
                inkPropNames.Add("toner_K");
                inkPropNames.Add("toner_M");
                inkPropNames.Add("toner_pK");
                inkPropNames.Add("toner_Y");
                //get the ink level to save to local Json
                var inkLevels = new ProductConfig.InkLevelsHistory();
                inkLevels.C = new List<ProductConfig.Cartridge>();
                foreach (string inkPropName in inkPropNames)
                {
                    // GetValue returns the empty default for a missing name, so absent cartridges
                    // are skipped and not added as blanks.
                    string inkValue = deviceKey.GetValue(inkPropName, string.Empty).ToString();
                    if (!string.IsNullOrEmpty(inkValue))
                    {
                        // The text after the underscore becomes N, so "ink_pK" gives "pK"; the
                        // stored data is split at its first colon, left part to S and right part
                        // to L.
                        int position = inkPropName.IndexOf("_");
                        int pos_inkValue = inkValue.IndexOf(":");
                        var inkLevel = new ProductConfig.Cartridge();
                        inkLevel.N = inkPropName.Substring(position + 1, inkPropName.Length - position - 1);
                        inkLevel.L = inkValue.Substring(pos_inkValue + 1, inkValue.Length - pos_inkValue - 1);
                        // Data with no colon gives a position of -1, this Substring throws, and
                        // the catch makes the method return null.
                        inkLevel.S = inkValue.Substring(0, pos_inkValue);
                        inkLevels.C.Add(inkLevel);
                    }
                }

                if (inkLevels.C.Count > 0)
                {
                    // The date is taken from the consumables XML file's last write time in en-US
                    // short-date form, the same format BuildInkLevelHistory stores.
                    inkLevels.D = File.GetLastWriteTime(CommonUtils.DevicesFilePath + serialNumber + "\\ConsumableConfigDyn.xml").ToString("d", new System.Globalization.CultureInfo("en-US"));
                    return SerializeUtil.Serialize<ProductConfig.InkLevelsHistory>(inkLevels);
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception in GetInkLevel method: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Parses the consumables XML into ink and toner entries; if the file is missing or the
        /// parse fails, the list is empty or holds the entries read before the failure.
        /// </summary>
        private static List<ProductConfig.InkToner> GetCartridgesWithStatus(string serialNumber)
        {
            List<ProductConfig.InkToner> inks = new List<ProductConfig.InkToner>();
            try
            {
                XmlNamespaceManager nsmgr = null;
                XmlNodeList consumables = GetNodeListFromDynFile(serialNumber, ref nsmgr);

                if (consumables != null)
                {
                    foreach (XmlNode consumable in consumables)
                    {
                        // A consumable with no percentage-remaining element is skipped whatever
                        // its type.
                        XmlNode ninkLevel = consumable.SelectSingleNode("dd:ConsumablePercentageLevelRemaining", nsmgr);
                        
                        if (ninkLevel != null)
                        {
                            // The type is compared in lower case, and a missing type element gives
                            // an empty string, which matches none of the accepted types.
                            var inkType = consumable.SelectSingleNode("dd:ConsumableTypeEnum", nsmgr) != null ? consumable.SelectSingleNode("dd:ConsumableTypeEnum", nsmgr).InnerText.ToLower() : "";
                            if (DebugLog.IsDebug)
                                DebugLog.LogDebugMessage("Type of Consumable is " + inkType);

                            if (inkType == "ink" || inkType == "inkcartridge" || inkType == "toner")   //Mongolia Printer 1696s show type is "InkCartridge"
                            {
                                var inkToner = new ProductConfig.InkToner();
                                inkToner.Type = inkType;
                                inkToner.Cartridge = new ProductConfig.Cartridge();
                                inkToner.Cartridge.L = ninkLevel.InnerText.ToLower();
                                // A missing label code or life-state element gives an empty string
                                // instead of throwing, so such cartridges are still recorded.
                                inkToner.Cartridge.N = consumable.SelectSingleNode("dd:ConsumableLabelCode", nsmgr) != null ? consumable.SelectSingleNode("dd:ConsumableLabelCode", nsmgr).InnerText : "";  //Japan A4nXXXX type Printer show ConsumableLabelCode missing
                                inkToner.Cartridge.S = consumable.SelectSingleNode("dd:ConsumableLifeState/dd:ConsumableState", nsmgr) != null ? consumable.SelectSingleNode("dd:ConsumableLifeState/dd:ConsumableState", nsmgr).InnerText : "";
                                if (DebugLog.IsDebug)
                                    DebugLog.LogDebugMessage("the Consumable is ink/toner : N = " + inkToner.Cartridge.N + ", L = " + inkToner.Cartridge.L + ", S = " + inkToner.Cartridge.S);

                                inks.Add(inkToner);
                            }
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception in GetInksWithStatus method: " + ex.Message);
            }
            return inks;
        }

        /// <summary>
        /// Adds the given cartridges to UsageHistory.json as a new entry, but only when the
        /// consumables XML file's date is later than the last stored ink entry; the file is
        /// rewritten in every case.
        /// </summary>
        private static void BuildInkLevelHistory(string serialNumber, List<ProductConfig.Cartridge> cartridges)
        {
            try
            {
                string filePath = CommonUtils.DevicesFilePath + serialNumber + "\\UsageHistory.json";
                ProductConfig.UsageInfoHistory usageInfoHistory;

                // Dates are kept as en-US short-date strings and read back with the same culture,
                // so comparisons work by calendar day only; a file rewritten later on the same day
                // gives an equal date and adds no entry.
                string inkDate = File.GetLastWriteTime(CommonUtils.DevicesFilePath + serialNumber + "\\ConsumableConfigDyn.xml").ToString("d", new System.Globalization.CultureInfo("en-US"));
                
                if (File.Exists(filePath))
                {
                    if (DebugLog.IsDebug)
                        DebugLog.LogDebugMessage("Start to update the ink usage history.");

                    // A history whose UsageHistory object is missing throws below, and the catch
                    // leaves the file unchanged.
                    usageInfoHistory = SerializeUtil.Deserialize<ProductConfig.UsageInfoHistory>(File.ReadAllText(filePath));
                    // A file created by BuildPaperCountsHistory has no ink list yet, so one is
                    // created before anything is added.
                    if (usageInfoHistory.UsageHistory.InkLevels == null)
                    {
                        usageInfoHistory.UsageHistory.InkLevels = new List<ProductConfig.InkLevelsHistory>();                       
                    }

                    // With no earlier entry there is nothing to compare, so the first entry is
                    // added unconditionally.
                    if (usageInfoHistory.UsageHistory.InkLevels.Count == 0)
                    {
                        if (DebugLog.IsDebug)
                            DebugLog.LogDebugMessage("Add the new InkLevels node and history.");

                        ProductConfig.InkLevelsHistory inkLevels = new ProductConfig.InkLevelsHistory()
                        {
                            D = inkDate,
                            C = cartridges
                        };
                        usageInfoHistory.UsageHistory.InkLevels.Add(inkLevels);
                    }
                    else
                    {                        
                        //need to compare the date
                        DateTime inkDateTime = Convert.ToDateTime(usageInfoHistory.UsageHistory.InkLevels.Last().D, new System.Globalization.CultureInfo("en-US"));
                        DateTime consDateTime = Convert.ToDateTime(inkDate, new System.Globalization.CultureInfo("en-US"));
                        // Only a strictly newer date appends; an older or equal one leaves the
                        // list as it was.
                        if (consDateTime > inkDateTime)
                        {
                            if (DebugLog.IsDebug)
                                DebugLog.LogDebugMessage("Add the new ink level history.");
                            ProductConfig.InkLevelsHistory inkLevels = new ProductConfig.InkLevelsHistory()
                            {
                                D = inkDate,
                                C = cartridges
                            };
                            usageInfoHistory.UsageHistory.InkLevels.Add(inkLevels);
                        }
                    }
                }
                else
                {
                    if (DebugLog.IsDebug)
                        DebugLog.LogDebugMessage("Create UsageHistory.json file and add ink level history.");

                    // A new file holds only the ink list and the serial; the paper list is added
                    // when BuildPaperCountsHistory next reads the file.
                    usageInfoHistory = new ProductConfig.UsageInfoHistory();
                    usageInfoHistory.UsageHistory = new ProductConfig.UsageInfo();
                    usageInfoHistory.UsageHistory.InkLevels = new List<ProductConfig.InkLevelsHistory>();
                    usageInfoHistory.UsageHistory.PrinterSerial = serialNumber;

                    ProductConfig.InkLevelsHistory inkLevels = new ProductConfig.InkLevelsHistory()
                    {
                        D = inkDate,
                        C = cartridges
                    };
                    usageInfoHistory.UsageHistory.InkLevels.Add(inkLevels);
                }

                string json = SerializeUtil.Serialize<ProductConfig.UsageInfoHistory>(usageInfoHistory);
                File.WriteAllText(filePath, json);
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception in BuildInkLevelHistory method: " + ex.Message);
            }
        }
        
        /// <summary>
        /// Loads the device's ConsumableConfigDyn.xml and returns its ConsumableInfo elements, also
        /// handing back through nsmgr the namespace manager the callers need for their own XPath
        /// queries.
        /// </summary>
        private static XmlNodeList GetNodeListFromDynFile( string serialNumber, ref XmlNamespaceManager nsmgr)
        {
            XmlNodeList nodeList = null;
            try
            {
                string filePath = CommonUtils.DevicesFilePath + serialNumber + "\\ConsumableConfigDyn.xml";
                // When the file is missing, null is returned and nsmgr keeps the value the caller
                // passed in.
                if (!File.Exists(filePath))
                {
                    if (DebugLog.IsDebug) DebugLog.LogDebugMessage("ConsumableConfigDyn.xml file not exist for " + serialNumber);
                    return nodeList;
                }
                XmlDocument doc = new XmlDocument();
                // With no resolver, no external DTD or entity is fetched while loading.
                doc.XmlResolver = null;
                doc.Load(filePath);

                nsmgr = new XmlNamespaceManager(doc.NameTable);
                // Every root attribute is bound as a namespace. For "xmlns:dd" the text after the
                // colon, "dd", becomes the prefix; for a plain "xmlns" the split has one element,
                // index 1 throws, and the default "ccdyn" is kept, so the default namespace is
                // reachable as "ccdyn".
                foreach (XmlAttribute attrib in doc.DocumentElement.Attributes)
                {
                    string prefix = "ccdyn";
                    try
                    {
                        prefix = attrib.Name.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1];
                    }
                    catch (Exception ex)
                    {
                        if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception when trying to get prefix 'ccdyn' for " + serialNumber + ": " + ex.Message);
                    }
                    nsmgr.AddNamespace(prefix, attrib.Value);
                }

                // The "ccdyn" prefix has to be bound by the loop above, and the "dd" prefix used
                // by callers has to be declared on the root element.
                nodeList = doc.DocumentElement.SelectNodes("ccdyn:ConsumableInfo", nsmgr);
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception in GetNodeListFromDynFile method: " + e.Message);
            }

            return nodeList;
        }


        /// <summary>
        /// Reads the total impression count from ProductUsageDyn.xml, stores it as "pCount" and
        /// adds it to the usage history; returns the count, or an empty string when the file, the
        /// node or the parse is missing.
        /// </summary>
        private static string SetPaperCount(string serialNumber, bool isRemote, IRegistryHelper registryHelper)
        {
            string paperCount = "0";
            try
            {
                string filePath = CommonUtils.DevicesFilePath + serialNumber + "\\ProductUsageDyn.xml";
                if (File.Exists(filePath))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(filePath);
                    XmlNamespaceManager nsmgr;

                    nsmgr = new XmlNamespaceManager(doc.NameTable);
                    // The same prefix rule as GetNodeListFromDynFile applies; the query below
                    // needs the "pudyn" and "dd" prefixes declared on the document's root element.
                    foreach (XmlAttribute attrib in doc.DocumentElement.Attributes)
                    {
                        string prefix = "ccdyn";
                        try
                        {
                            prefix = attrib.Name.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries)[1];
                        }
                        catch (Exception ex)
                        {
                            if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception when trying to get prefix 'ccdyn' for printer " + serialNumber + " : " + ex.Message);
                        }
                        nsmgr.AddNamespace(prefix, attrib.Value);
                    }
                    XmlNodeList totalImpNodes = doc.SelectNodes("pudyn:ProductUsageDyn/pudyn:PrinterSubunit/dd:TotalImpressions", nsmgr);
                    if (totalImpNodes != null && totalImpNodes.Count > 0)
                    {
                        // Only the first matching node is used, and its text is stored as written,
                        // without a numeric check.
                        paperCount = totalImpNodes[0].InnerText;
                        if (isRemote)
                        {
                            // As in SetInkLevel, remote devices are written directly under the
                            // per-user key, and a missing device subkey makes this write throw
                            // into the catch.
                            RegistryKey devicesRegKey = Registry.CurrentUser.OpenSubKey(CommonUtils.RemoteDevicesRegPath + @"\" + serialNumber, true);
                            devicesRegKey.SetValue("pCount", paperCount);
                        }
                        else
                        {
                            registryHelper.SetValueForDevice(serialNumber, "pCount", paperCount);
                        }

                        // The history update runs only when a count was found and stored.
                        BuildPaperCountsHistory(serialNumber, paperCount);
                        return paperCount;
                    }
                }
                else
                {
                    if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Printer [" + serialNumber + "] : No ProductUsageDyn.xml file.");
                }
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception in GetPaperCount method:" + ex.Message);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the stored "pCount" text, or null when SetPaperCount has never written it for
        /// this device.
        /// </summary>
        internal static string GetPaperCount(RegistryKey deviceKey)
        {
            return (string)deviceKey.GetValue("pCount", null);
        }

        /// <summary>
        /// Same append rule as BuildInkLevelHistory, but for the single paper count, dated by
        /// ProductUsageDyn.xml's last write time and kept in the PaperCounts list of the same
        /// UsageHistory.json.
        /// </summary>
        private static void BuildPaperCountsHistory(string serialNumber, string paperCount)
        {
            try
            {
                string filePath = CommonUtils.DevicesFilePath + serialNumber + "\\UsageHistory.json";
                ProductConfig.UsageInfoHistory usageInfoHistory;

                string paperDate = File.GetLastWriteTime(CommonUtils.DevicesFilePath + serialNumber + "\\ProductUsageDyn.xml").ToString("d", new System.Globalization.CultureInfo("en-US"));

                if (File.Exists(filePath))
                {
                    if (DebugLog.IsDebug)
                        DebugLog.LogDebugMessage("Start to update the  paper usage history.");

                    usageInfoHistory = SerializeUtil.Deserialize<ProductConfig.UsageInfoHistory>(File.ReadAllText(filePath));
                    // A file first created by BuildInkLevelHistory has no paper list yet, so one
                    // is created here.
                    if (usageInfoHistory.UsageHistory.PaperCounts == null)
                    {
                        usageInfoHistory.UsageHistory.PaperCounts = new List<ProductConfig.Capacity>();
                    }

                    if (usageInfoHistory.UsageHistory.PaperCounts.Count == 0)
                    {
                        if (DebugLog.IsDebug)
                            DebugLog.LogDebugMessage("Add the new PaperCounts node and history.");

                        ProductConfig.Capacity paperCountsHistory = new ProductConfig.Capacity()
                        {
                            D = paperDate,
                            C = paperCount
                        };
                        usageInfoHistory.UsageHistory.PaperCounts.Add(paperCountsHistory);
                    }
                    else
                    {
                        //need to compare the date
                        DateTime paCountDateTime = Convert.ToDateTime(usageInfoHistory.UsageHistory.PaperCounts.Last().D, new System.Globalization.CultureInfo("en-US"));
                        DateTime conSumaDateTime = Convert.ToDateTime(paperDate, new System.Globalization.CultureInfo("en-US"));
                        // Only a strictly later calendar day appends, so repeated runs on the same
                        // day keep the first count stored for that day.
                        if (conSumaDateTime > paCountDateTime)
                        {
                            if (DebugLog.IsDebug)
                                DebugLog.LogDebugMessage("Add the new papercounts history.");
                            ProductConfig.Capacity paperCountsHistory = new ProductConfig.Capacity()
                            {
                                D = paperDate,
                                C = paperCount
                            };
                            usageInfoHistory.UsageHistory.PaperCounts.Add(paperCountsHistory);
                        }
                    }
                }
                else
                {
                    if (DebugLog.IsDebug)
                        DebugLog.LogDebugMessage("Create UsageHistory.json file and add paper count history");

                    // A new file holds only the paper list and the serial; an ink list is added
                    // when BuildInkLevelHistory next runs.
                    usageInfoHistory = new ProductConfig.UsageInfoHistory();
                    usageInfoHistory.UsageHistory = new ProductConfig.UsageInfo();
                    usageInfoHistory.UsageHistory.PaperCounts = new List<ProductConfig.Capacity>();
                    usageInfoHistory.UsageHistory.PrinterSerial = serialNumber;

                    ProductConfig.Capacity paperCountsHistory = new ProductConfig.Capacity()
                    {
                        D = paperDate,
                        C = paperCount
                    };
                    usageInfoHistory.UsageHistory.PaperCounts.Add(paperCountsHistory);
                }

                string json = SerializeUtil.Serialize<ProductConfig.UsageInfoHistory>(usageInfoHistory);
                File.WriteAllText(filePath, json);
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug) DebugLog.LogDebugMessage("Exception in BuildPaperCountsHistory method: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets the "Masl" registry flag from the IsSubscription elements of ink consumables;
        /// nothing is written when no ink consumable has that element.
        /// </summary>
        public static void SetMasl(string serialNumber,bool isRemote, IRegistryHelper registryHelper)
        {
            try
            {
                XmlNamespaceManager nsmgr = null;
                XmlNodeList inkList = GetNodeListFromDynFile(serialNumber, ref nsmgr);
                if (inkList != null)
                {
                    bool isK = false;
                    string masl = "0";
                    foreach (XmlNode consumable in inkList)
                    {
                        // The "ink" prefix test covers both "ink" and "inkcartridge" and leaves
                        // out toner; a consumable with no type element makes this call throw, so
                        // the catch ends the method without writing.
                        if (consumable.SelectSingleNode("dd:ConsumableTypeEnum", nsmgr).InnerText.ToLower().StartsWith("ink"))
                        {
                            XmlNode maslNode = consumable.SelectSingleNode("dd:ConsumableLifeState/dd:IsSubscription", nsmgr);
                            if (maslNode != null)
                            {
                                // isK records that at least one ink consumable has the element;
                                // without one, the flag is left as it was.
                                isK = true;
                                // The first "TRUE", matched case-insensitively, sets "1" and ends
                                // the scan; otherwise the flag is written as "0".
                                if (maslNode.InnerText.ToUpper() == "TRUE")
                                {
                                    masl = "1";
                                    break;
                                }
                            }
                        }
                    }
                    if (isK)
                    {
                        if (isRemote)
                        {
                            // Remote devices are written under the per-user key, like the ink and
                            // paper values.
                            RegistryKey devicesRegKey = Registry.CurrentUser.OpenSubKey(CommonUtils.RemoteDevicesRegPath + @"\" + serialNumber, true);
                            devicesRegKey.SetValue("Masl", masl);
                        }
                        else
                            registryHelper.SetValueForDevice(serialNumber, "Masl", masl);

                        if (DebugLog.IsDebug)
                            DebugLog.LogDebugMessage("PrinterUtil - SetMasl() - masl flag for printer " + serialNumber + ": " + masl.ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                    DebugLog.LogDebugMessage("PrinterUtil - SetMasl() - Exception (" + serialNumber + "): " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the stored "Masl" text, "1" or "0" as written by SetMasl, or null when it was
        /// never written.
        /// </summary>
        public static string GetMasl(RegistryKey deviceKey)
        {
            return (string)deviceKey.GetValue("Masl", null);
        }
        #endregion
    }

    #region Supporting classes
    /// <summary>
    /// One device record read from the registry; the subkey name becomes SerialNumber and the
    /// Location value becomes IpAddress.
    /// </summary>
    public class PrinterInfo
    {
        public string ProductLineCode { get; set; }

        public string ProductNumber { get; set; }

        public string ProductName { get; set; }

        public string SerialNumber { get; set; }

        public string IpAddress { get; set; }

        public string DeviceType { get; set; }

        /// <summary>
        /// True for records from the per-user remote key; it decides where SetInkLevel,
        /// SetPaperCount and SetMasl write.
        /// </summary>
        public bool IsRemote { get; set; }
    }

    /// <summary>
    /// Lowercased locale codes that GetMessages adds as the lc and cc parameters of each product
    /// instance URI.
    /// </summary>
    public class DeviceServiceMappedLocale
    {
        public string LanguageCode { get; set; }

        public string CountryCode { get; set; }
    }
    #endregion
}
