using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities
{
    /// <summary>
    /// Implementation of IDNSChecker. Reads the DNS servers of the adapters that are up, resolves a
    /// test name and looks for cache entries whose time to live has run out.
    /// </summary>
    public class DNSChecker : IDNSChecker
    {
        /// <summary>
        /// Gets the DNS servers configured on the operational, non-loopback adapters, without duplicates.
        /// </summary>
        public List<string> GetConfiguredDNSServers()
        {
            var servers = new List<string>();
            foreach (var netInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (netInterface.OperationalStatus != OperationalStatus.Up ||
                    netInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }

                foreach (var address in netInterface.GetIPProperties().DnsAddresses)
                {
                    var text = address.ToString();
                    if (!servers.Contains(text))
                    {
                        servers.Add(text);
                    }
                }
            }
            return servers;
        }

        /// <summary>
        /// True when the domain resolves to at least one address.
        /// </summary>
        public bool TestDNSResolution(string testDomain = "www.diagnostics.example")
        {
            try
            {
                return Dns.GetHostAddresses(testDomain).Length > 0;
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Warn(66, $"DNS resolution of {testDomain} failed. Details: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Reads the resolver cache (ipconfig /displaydns) and reports stale entries: records whose
        /// time to live is 0. When the cache can't be read, no stale entry is reported.
        /// </summary>
        public bool HasStaleDNSEntries()
        {
            string output = CommandRunner.Run("ipconfig", "/displaydns", out int exitCode);
            if (exitCode != 0 || string.IsNullOrEmpty(output))
            {
                return false;
            }
            return CountExpiredEntries(output) > 0;
        }

        /// <summary>
        /// Counts the "Time To Live" lines of a resolver cache listing whose value is 0.
        /// </summary>
        internal static int CountExpiredEntries(string cacheListing)
        {
            int expired = 0;
            foreach (var line in cacheListing.Split('\n'))
            {
                if (line.IndexOf("Time To Live", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    continue;
                }
                var value = line.Substring(line.LastIndexOf(':') + 1).Trim();
                if (int.TryParse(value, out int ttl) && ttl <= 0)
                {
                    expired++;
                }
            }
            return expired;
        }
    }

    /// <summary>
    /// Implementation of IDNSCacheFlusher through ipconfig /flushdns.
    /// </summary>
    public class DNSCacheFlusher : IDNSCacheFlusher
    {
        public bool FlushDNSCache()
        {
            CommandRunner.Run("ipconfig", "/flushdns", out int exitCode);
            return exitCode == 0;
        }
    }

    /// <summary>
    /// Runs a console command of the system and returns its output; exit code -1 when it can't start.
    /// </summary>
    internal static class CommandRunner
    {
        internal static string Run(string fileName, string arguments, out int exitCode)
        {
            try
            {
                var startInfo = new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (var process = Process.Start(startInfo))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                    return output;
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(76, $"Could not run {fileName} {arguments}. Details: {ex.Message}");
                exitCode = -1;
                return string.Empty;
            }
        }
    }
}
