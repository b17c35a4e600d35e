using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities
{
    /// <summary>
    /// Implementation of IVPNFilterDisabler that disables VPN filter network adapters.
    /// This class provides methods to deactivate VPN network filters to resolve connectivity issues.
    /// </summary>
    public class VPNFilterDisabler : IVPNFilterDisabler
    {
        private readonly IVPNFilterChecker _vpnFilterChecker;

        /// <summary>
        /// Initializes a new instance of the VPNFilterDisabler class.
        /// </summary>
        public VPNFilterDisabler() : this(new VPNFilterChecker())
        {
        }

        /// <summary>
        /// Initializes a new instance of the VPNFilterDisabler class with a custom VPN filter checker.
        /// </summary>
        /// <param name="vpnFilterChecker">The VPN filter checker to use</param>
        public VPNFilterDisabler(IVPNFilterChecker vpnFilterChecker)
        {
            // A null checker is rejected so DisableAllActiveVPNFilters can always call it.
            _vpnFilterChecker = vpnFilterChecker ?? throw new ArgumentNullException(nameof(vpnFilterChecker));
        }

        /// <summary>
        /// Disables the specified VPN filter network adapters.
        /// </summary>
        /// <param name="vpnFilterNames">List of VPN filter names to disable</param>
        /// <returns>A list of successfully disabled VPN filter names</returns>
        public List<string> DisableVPNFilters(List<string> vpnFilterNames)
        {
            var disabledFilters = new List<string>();

            // Null and empty input both return an empty list without logging anything.
            if (vpnFilterNames == null || vpnFilterNames.Count == 0)
            {
                return disabledFilters;
            }

            try
            {
                // Each name is tried on its own; a failure is logged as a warning and the loop
                // continues.
                foreach (var vpnFilterName in vpnFilterNames)
                {
                    if (DisableVPNFilter(vpnFilterName))
                    {
                        disabledFilters.Add(vpnFilterName);
                        CDXCmnData.GetInstance().LogOut.Normal(52, 
                            $"Successfully disabled VPN filter: {vpnFilterName}");
                    }
                    else
                    {
                        CDXCmnData.GetInstance().LogOut.Warn(61, 
                            $"Failed to disable VPN filter: {vpnFilterName}");
                    }
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(68, 
                    $"Error while disabling VPN filters. Details: {ex.Message}");
            }

            return disabledFilters;
        }

        /// <summary>
        /// Disables all detected VPN filter network adapters.
        /// </summary>
        /// <returns>A list of successfully disabled VPN filter names</returns>
        public List<string> DisableAllActiveVPNFilters()
        {
            // The checker's output strings are passed as-is, in its "Name (Description)" format.
            var activeVPNFilters = _vpnFilterChecker.GetActiveVPNFilters();
            return DisableVPNFilters(activeVPNFilters);
        }

        /// <summary>
        /// Attempts to disable a specific VPN filter network adapter.
        /// </summary>
        /// <param name="vpnFilterName">The name of the VPN filter to disable</param>
        /// <returns>True if the filter was successfully disabled, false otherwise</returns>
        private bool DisableVPNFilter(string vpnFilterName)
        {
            try
            {
                // Method 1: Try to disable using WMI
                using (var searcher = new ManagementObjectSearcher(
                    "SELECT * FROM Win32_NetworkAdapter WHERE PhysicalAdapter=False"))
                {
                    // Exact, case-insensitive match: the filter string equals the WMI name, the
                    // description, or the full "Name (Description)" form.
                    foreach (ManagementObject adapter in searcher.Get())
                    {
                        var name = adapter["Name"]?.ToString() ?? string.Empty;
                        var description = adapter["Description"]?.ToString() ?? string.Empty;
                        var fullName = $"{name} ({description})";

                        // Check if this matches our VPN filter
                        if (vpnFilterName.Equals(name, StringComparison.OrdinalIgnoreCase) || 
                            vpnFilterName.Equals(description, StringComparison.OrdinalIgnoreCase) ||
                            fullName.Equals(vpnFilterName, StringComparison.OrdinalIgnoreCase))
                        {
                            // Try to disable the adapter
                            var result = adapter.InvokeMethod("Disable", null);
                            if (result != null)
                            {
                                // The first adapter that matches decides the result; a non-zero
                                // return value counts as failure, and no other adapter is tried.
                                return Convert.ToInt32(result) == 0; // 0 indicates success
                            }
                        }
                    }
                }

                // Method 2: Alternative using netsh command (requires elevated privileges)
                return DisableAdapterWithNetsh(vpnFilterName);
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(69, 
                    $"Error disabling VPN filter {vpnFilterName}. Details: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Alternative method to disable a network adapter using netsh command.
        /// </summary>
        /// <param name="adapterName">The name of the adapter to disable</param>
        /// <returns>True if the adapter was successfully disabled, false otherwise</returns>
        private bool DisableAdapterWithNetsh(string adapterName)
        {
            try
            {
                // First, try to determine the interface name from the adapter description
                var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                // The first interface whose name or description equals the filter string, or whose
                // description ends its "Name (Description)" form, is the one disabled.
                foreach (var netInterface in networkInterfaces)
                {
                    if (adapterName.Equals(netInterface.Name, StringComparison.OrdinalIgnoreCase) ||
                        adapterName.Equals(netInterface.Description, StringComparison.OrdinalIgnoreCase) ||
                        adapterName.EndsWith($" ({netInterface.Description})", StringComparison.OrdinalIgnoreCase))
                    {
                        // Use netsh to disable the adapter
                        var processInfo = new ProcessStartInfo
                        {
                            FileName = "netsh",
                            ArgumentList = { "interface", "set", "interface", netInterface.Name, "disable" },
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true
                        };

                        using (var process = Process.Start(processInfo))
                        {
                            // Output is redirected but never read, and after a 5000 ms timeout
                            // ExitCode is read from a process that may still be running.
                            process.WaitForExit(5000); // Wait up to 5 seconds
                            return process.ExitCode == 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(70, 
                    $"Error disabling adapter with netsh. Details: {ex.Message}");
            }

            // Also returned when no interface matched.
            return false;
        }
    }
}
