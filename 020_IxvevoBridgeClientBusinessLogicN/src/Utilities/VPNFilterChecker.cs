using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Management;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities
{
    /// <summary>
    /// Implementation of IVPNFilterChecker that identifies active VPN filter network adapters.
    /// This class uses WMI and NetworkInterface to detect VPN-related network adapters and filters.
    /// </summary>
    public class VPNFilterChecker : IVPNFilterChecker
    {
        /// <summary>
        /// Known VPN adapter types and patterns to detect.
        /// These are common VPN filter drivers and virtual adapters used by VPN software.
        /// </summary>
        private static readonly string[] KnownVPNAdapterTypes = new[]
        {
            "OpenVPN", "WireGuard", "TAP-Windows", "Cisco AnyConnect", 
            "FortiClient", "GlobalProtect", "Palo Alto", "NordVPN",
            "ExpressVPN"
        };

        /// <summary>
        /// Gets a list of all active VPN filter network adapters.
        /// </summary>
        /// <returns>A list containing the names of active VPN filter adapters</returns>
        public List<string> GetActiveVPNFilters()
        {
            // Entries are "Name (Description)" strings; DisableVPNFilter parses these strings to
            // find the adapter again.
            var vpnFilters = new List<string>();

            // If either lookup throws, the catch keeps any entries already added.
            try
            {
                // Method 1: Use NetworkInterface to find active VPN adapters
                var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (var netInterface in networkInterfaces)
                {
                    // Only adapters that are up count here; the WMI query below does not check
                    // status.
                    if (netInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        var description = netInterface.Description;
                        
                        // Check if the interface matches known VPN adapter patterns
                        if (KnownVPNAdapterTypes.Any(vpnType => 
                            description.IndexOf(vpnType, StringComparison.OrdinalIgnoreCase) >= 0))
                        {
                            // NetworkInterface.Name is the connection name, so this string can
                            // differ from the WMI "Name (Description)" for the same adapter, and
                            // the Contains check below will not remove that duplicate.
                            vpnFilters.Add($"{netInterface.Name} ({description})");
                        }
                    }
                }

                // Method 2: Use WMI to find additional VPN filters that might not be visible to NetworkInterface
                using (var searcher = new ManagementObjectSearcher(
                    "SELECT * FROM Win32_NetworkAdapter WHERE PhysicalAdapter=False"))
                {
                    foreach (ManagementObject adapter in searcher.Get())
                    {
                        // Missing WMI properties become empty strings so the IndexOf checks below
                        // cannot throw.
                        var name = adapter["Name"]?.ToString() ?? string.Empty;
                        var description = adapter["Description"]?.ToString() ?? string.Empty;
                        
                        // Check if it's a virtual adapter that matches VPN patterns
                        if (KnownVPNAdapterTypes.Any(vpnType => 
                            description.IndexOf(vpnType, StringComparison.OrdinalIgnoreCase) >= 0 ||
                            name.IndexOf(vpnType, StringComparison.OrdinalIgnoreCase) >= 0))
                        {
                            var adapterInfo = $"{name} ({description})";
                            // Exact, case-sensitive duplicate check against entries already
                            // collected.
                            if (!vpnFilters.Contains(adapterInfo))
                            {
                                vpnFilters.Add(adapterInfo);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(67, $"Error while checking VPN filters. Details: {ex.Message}");
            }

            return vpnFilters;
        }
    }
}
