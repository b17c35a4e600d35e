using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Microsoft.Win32;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities
{
    /// <summary>
    /// Implementation of IPowerAdapterSettingsChecker. Reads the power values that
    /// PowerSettingsDisabler writes (PnPCapabilities, *PMNSSupport) from the adapter class key,
    /// for the adapters the system reports; the adapter name is its description (DriverDesc),
    /// the name the disabler looks up.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class PowerAdapterSettingsChecker : IPowerAdapterSettingsChecker
    {
        private const string RegistryBasePath = @"SYSTEM\CurrentControlSet\Control\Class\{4d36e972-e325-11ce-bfc1-08002be10318}";

        public bool HasProblematicPowerSettings()
        {
            return GetAdaptersWithPowerIssues().Count > 0;
        }

        public List<NetworkAdapterPowerSettings> GetAdaptersWithPowerIssues()
        {
            return GetNetworkAdapterPowerSettings().Where(a => a.HasIssue).ToList();
        }

        public List<NetworkAdapterPowerSettings> GetNetworkAdapterPowerSettings()
        {
            var settings = new List<NetworkAdapterPowerSettings>();
            var descriptions = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.Description)
                .ToList();

            using (var baseKey = Registry.LocalMachine.OpenSubKey(RegistryBasePath, false))
            {
                if (baseKey == null)
                {
                    return settings;
                }

                foreach (var subKeyName in baseKey.GetSubKeyNames())
                {
                    try
                    {
                        using (var subKey = baseKey.OpenSubKey(subKeyName, false))
                        {
                            var driverDesc = subKey?.GetValue("DriverDesc")?.ToString();
                            if (string.IsNullOrEmpty(driverDesc) ||
                                !descriptions.Any(d => string.Equals(d, driverDesc, StringComparison.OrdinalIgnoreCase)))
                            {
                                continue;
                            }
                            settings.Add(ReadSettings(driverDesc, subKey.GetValue("PnPCapabilities"),
                                subKey.GetValue("*PMNSSupport"), subKey.GetValue("*WakeOnMagicPacket")));
                        }
                    }
                    catch (System.Security.SecurityException)
                    {
                        // Some class subkeys (Properties) can't be opened; they hold no adapter.
                    }
                }
            }
            return settings;
        }

        /// <summary>
        /// The computer may turn the device off unless PnPCapabilities is 24, the value the disabler
        /// writes; power saving is on unless *PMNSSupport is "0".
        /// </summary>
        internal static NetworkAdapterPowerSettings ReadSettings(string adapterName, object pnpCapabilities, object pmnsSupport, object wakeOnMagicPacket)
        {
            var item = new NetworkAdapterPowerSettings
            {
                AdapterName = adapterName,
                AdapterDescription = adapterName,
                AllowComputerToTurnOffDevice = pnpCapabilities == null || Convert.ToInt32(pnpCapabilities) != 24,
                PowerSavingModeEnabled = pmnsSupport != null && pmnsSupport.ToString() != "0",
                AllowDeviceToWakeComputer = wakeOnMagicPacket != null && wakeOnMagicPacket.ToString() != "0"
            };
            item.HasIssue = item.AllowComputerToTurnOffDevice || item.PowerSavingModeEnabled;
            return item;
        }
    }
}
