using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Utilities
{
    /// <summary>
    /// Implementation of IIPAddressChecker over the operational, non-loopback adapters.
    /// An APIPA address (169.254.x.x) means the adapter got no address from DHCP.
    /// </summary>
    public class IPAddressChecker : IIPAddressChecker
    {
        /// <summary>
        /// Names of the adapters that hold an APIPA address.
        /// </summary>
        public List<string> GetAdaptersWithAPIPA()
        {
            return ActiveAdapters()
                .Where(n => IPv4Addresses(n).Any(IsApipa))
                .Select(n => n.Name)
                .ToList();
        }

        /// <summary>
        /// An address is stale when an adapter keeps an APIPA address or a DHCP adapter has no IPv4 address left.
        /// </summary>
        public bool HasStaleIPAddress()
        {
            foreach (var adapter in ActiveAdapters())
            {
                var addresses = IPv4Addresses(adapter).ToList();
                if (addresses.Any(IsApipa))
                {
                    return true;
                }
                if (addresses.Count == 0 && IsDhcpEnabled(adapter))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when every adapter that has IPv4 addresses has at least one routable (non-APIPA) address.
        /// </summary>
        public bool HasValidIPConfiguration()
        {
            foreach (var adapter in ActiveAdapters())
            {
                var addresses = IPv4Addresses(adapter).ToList();
                if (addresses.Count > 0 && addresses.All(IsApipa))
                {
                    return false;
                }
            }
            return true;
        }

        internal static bool IsApipa(IPAddress address)
        {
            var bytes = address.GetAddressBytes();
            return address.AddressFamily == AddressFamily.InterNetwork && bytes[0] == 169 && bytes[1] == 254;
        }

        private static IEnumerable<NetworkInterface> ActiveAdapters()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Where(n =>
                n.OperationalStatus == OperationalStatus.Up &&
                n.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                n.NetworkInterfaceType != NetworkInterfaceType.Tunnel);
        }

        private static IEnumerable<IPAddress> IPv4Addresses(NetworkInterface adapter)
        {
            return adapter.GetIPProperties().UnicastAddresses
                .Select(u => u.Address)
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork);
        }

        private static bool IsDhcpEnabled(NetworkInterface adapter)
        {
            try
            {
                return adapter.GetIPProperties().GetIPv4Properties()?.IsDhcpEnabled ?? false;
            }
            catch (Exception)
            {
                // Not every platform reports the DHCP state.
                return false;
            }
        }
    }

    /// <summary>
    /// Implementation of IIPAddressRenewer through ipconfig /release and /renew.
    /// </summary>
    public class IPAddressRenewer : IIPAddressRenewer
    {
        public bool ReleaseIPAddress()
        {
            CommandRunner.Run("ipconfig", "/release", out int exitCode);
            return exitCode == 0;
        }

        /// <summary>
        /// Releases the current lease, then asks DHCP for a new one.
        /// </summary>
        public bool RenewIPAddress()
        {
            if (!ReleaseIPAddress())
            {
                CDXCmnData.GetInstance().LogOut.Warn(70, "Releasing the IP address failed, renewing anyway.");
            }
            CommandRunner.Run("ipconfig", "/renew", out int exitCode);
            return exitCode == 0;
        }
    }
}
