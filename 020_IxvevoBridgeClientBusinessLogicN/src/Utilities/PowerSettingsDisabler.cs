using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Microsoft.Win32;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities
{
    /// <summary>
    /// Implementation of IPowerSettingsDisabler that disables Windows power saving features for network adapters.
    /// This class uses WMI to locate network adapters and modifies their power management settings in the registry.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class PowerSettingsDisabler : IPowerSettingsDisabler
    {
        /// <summary>
        /// Supplies the adapter list; this class only acts on names it is given.
        /// </summary>
        private readonly IPowerAdapterSettingsChecker _powerSettingsChecker;

        /// <summary>
        /// Initializes a new instance of the PowerSettingsDisabler class.
        /// </summary>
        public PowerSettingsDisabler() : this(new PowerAdapterSettingsChecker())
        {
        }

        /// <summary>
        /// Initializes a new instance of the PowerSettingsDisabler class with a custom checker.
        /// </summary>
        /// <param name="powerSettingsChecker">The power settings checker to use</param>
        public PowerSettingsDisabler(IPowerAdapterSettingsChecker powerSettingsChecker)
        {
            // A null checker is rejected here so later calls never need a null check.
            _powerSettingsChecker = powerSettingsChecker ?? throw new ArgumentNullException(nameof(powerSettingsChecker));
        }

        /// <summary>
        /// Disables power management that may cause network adapters to enter low-power states.
        /// </summary>
        /// <returns>A list of adapter names that had power settings disabled</returns>
        public List<string> DisablePowerSavingOnAdapters()
        {
            var disabledAdapters = new List<string>();

            // Any exception from the checker or below is logged and swallowed, so callers get
            // whatever names were collected, possibly an empty list, and never an exception.
            try
            {
                // First, get adapters with potential power issues
                var problematicAdapters = _powerSettingsChecker.GetAdaptersWithPowerIssues();

                // An empty result is an expected outcome, logged as normal rather than as a
                // warning.
                if (problematicAdapters.Count == 0)
                {
                    CDXCmnData.GetInstance().LogOut.Normal(85, 
                        "No network adapters found with power management issues that need to be disabled.");
                    return disabledAdapters;
                }

                // Convert to adapter names for disabling
                var adapterNames = problematicAdapters.Select(settings => settings.AdapterName).ToList();
                // Replaces the empty list; if this call throws, the catch still returns the list
                // created above.
                disabledAdapters = DisablePowerSavingOnSpecificAdapters(adapterNames);
            }
            catch (Exception ex)
            {
                // This also swallows the UnauthorizedAccessException rethrown by the registry
                // step, so a permission failure reaches the task only as an empty list.
                CDXCmnData.GetInstance().LogOut.Error(107, 
                    $"Error while disabling power saving on network adapters. Details: {ex.Message}");
            }

            return disabledAdapters;
        }

        /// <summary>
        /// Disables power management on specific network adapters by name.
        /// </summary>
        /// <param name="adapterNames">List of adapter names to disable power management on</param>
        /// <returns>A list of adapter names that had power settings disabled</returns>
        public List<string> DisablePowerSavingOnSpecificAdapters(List<string> adapterNames)
        {
            var disabledAdapters = new List<string>();

            // Null and empty input both return an empty list without logging anything.
            if (adapterNames == null || adapterNames.Count == 0)
            {
                return disabledAdapters;
            }

            try
            {
                // Adapters are handled one at a time; an exception escaping one adapter ends the
                // loop, and names already added are still returned.
                foreach (var adapterName in adapterNames)
                {
                    // A false result is logged as a warning, and the loop moves on to the next
                    // name.
                    if (DisablePowerSavingOnAdapter(adapterName))
                    {
                        disabledAdapters.Add(adapterName);
                        CDXCmnData.GetInstance().LogOut.Normal(86, 
                            $"Successfully disabled power saving on network adapter: {adapterName}");
                    }
                    else
                    {
                        CDXCmnData.GetInstance().LogOut.Warn(86, 
                            $"Failed to fully disable power saving on network adapter: {adapterName}");
                    }
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(108, 
                    $"Error while disabling power saving on specific adapters. Details: {ex.Message}");
            }

            return disabledAdapters;
        }

        /// <summary>
        /// Disables power management on a specific network adapter found through WMI.
        /// </summary>
        /// <param name="adapterName">Name of the adapter to modify</param>
        /// <returns>True if the power management settings were changed, false otherwise</returns>
        private bool DisablePowerSavingOnAdapter(string adapterName)
        {
            try
            {
                // The name is put directly into the WQL string: "(" becomes "[", ")" becomes "]"
                // and backslashes and single quotes are escaped, to match the instance-name form
                // and keep the quoted literal intact.
                using (var searcher = new ManagementObjectSearcher(
                    $"SELECT * FROM Win32_PerfRawData_Tcpip_NetworkInterface WHERE Name='{adapterName.Replace("(", "[").Replace(")", "]").Replace("\\", "\\\\").Replace("'", "\\'")}'"))
                {
                    // The first matching instance whose registry update succeeds ends the search;
                    // when no instance matches, false is returned.
                    foreach (ManagementObject adapter in searcher.Get())
                    {
                        var instanceName = adapter["Name"]?.ToString();
                        if (!string.IsNullOrEmpty(instanceName) && DisableAdapterPowerManagementRegistry(instanceName, adapterName))
                        {
                            CDXCmnData.GetInstance().LogOut.Normal(87, 
                                $"WMI: Successfully disabled power management for adapter: {adapterName}");
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                // Every exception, including the permission error rethrown from the registry step,
                // becomes false here.
                CDXCmnData.GetInstance().LogOut.Error(109, 
                    $"Error disabling power save for adapter {adapterName}. Details: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Uses Windows Registry to disable power management by modifying the adapter's class key.
        /// </summary>
        /// <param name="instanceName">WMI instance name of the adapter</param>
        /// <param name="adapterName">Name of the network adapter, used for logging</param>
        /// <returns>True if registry modification succeeded</returns>
        private bool DisableAdapterPowerManagementRegistry(string instanceName, string adapterName)
        {
            try
            {
                // Registry path for network adapter power management settings
                const string registryBasePath = @"SYSTEM\CurrentControlSet\Control\Class\{4d36e972-e325-11ce-bfc1-08002be10318}";
                
                // Opened writable, so this throws without administrator rights and lands in the
                // UnauthorizedAccessException handler.
                using (var baseKey = Registry.LocalMachine.OpenSubKey(registryBasePath, true))
                {
                    if (baseKey != null)
                    {
                        // Search through all network adapter instances
                        foreach (var subKeyName in baseKey.GetSubKeyNames())
                        {
                            // Some subkeys cannot be opened or have no DriverDesc; those are
                            // skipped.
                            using (var subKey = baseKey.OpenSubKey(subKeyName, true))
                            {
                                if (subKey != null)
                                {
                                    // Matching is case-insensitive and checks that the WMI
                                    // instance name contains DriverDesc, with round brackets
                                    // read as square ones. Only the first match is
                                    // changed, so if adapters share a description, only one subkey
                                    // is written.
                                    var driverDesc = subKey.GetValue("DriverDesc")?.ToString();
                                    
                                    // Match by driver description
                                    if (!string.IsNullOrEmpty(driverDesc) && 
                                        instanceName.Contains(driverDesc.Replace("(", "[").Replace(")", "]"), StringComparison.OrdinalIgnoreCase))
                                    {
                                        // PnPCapabilities is written as DWORD 24 whether or not the
                                        // value already exists.
                                        subKey.SetValue("PnPCapabilities", 24, RegistryValueKind.DWord);
                                        
                                        // *PMNSSupport is only changed when it already exists, and
                                        // it is written as the string "0".
                                        if (subKey.GetValue("*PMNSSupport") != null)
                                        {
                                            subKey.SetValue("*PMNSSupport", 0, RegistryValueKind.String);
                                        }
                                        
                                        CDXCmnData.GetInstance().LogOut.Normal(88, 
                                            $"Registry: Disabled power management for adapter {adapterName}");
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }

                CDXCmnData.GetInstance().LogOut.Warn(87, 
                    $"Could not find registry entry for adapter: {adapterName}");
                return false;
            }
            catch (UnauthorizedAccessException ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(110, 
                    $"Insufficient permissions to modify registry for adapter {adapterName}. Details: {ex.Message}");
                // The permission error is passed upward to the caller.
                throw; // Re-throw permission issues so caller knows admin rights are needed
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(111, 
                    $"Error modifying registry for adapter {adapterName}. Details: {ex.Message}");
                return false;
            }
        }
    }
}
