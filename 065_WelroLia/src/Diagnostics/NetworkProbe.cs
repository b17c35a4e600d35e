/*
 * Finds an IPv4 default gateway on an up, non-loopback interface and pings it, retrying until a
 * reply succeeds. A null result stands for no gateway, no successful reply, or an exception that
 * was swallowed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Diagnostics
{
    //Used RM12688  to check the connection to the Internet
    [ExcludeFromCodeCoverage]
    internal class NetworkProbe
    {
        // Pings the default gateway.
        public static PingReply Ping(int timeout, int retries = 1)
            => PingAddress(GetDefaultGateway(), timeout, retries);

        /// <summary>
        /// Tries at most retries times and returns the first successful reply. A retries value of
        /// zero or less sends nothing and yields null.
        /// </summary>
        public static PingReply PingAddress(IPAddress ipAddress, int timeout, int retries = 1)
        {
            if (ipAddress == null)
            {
                return null;
            }

            try
            {
                using (var ping = new Ping())
                {
                    for (var i = 0; i < retries; i++)
                    {
                        // Non-success statuses, such as a timeout, fall through to the next
                        // attempt.
                        var reply = ping.Send(ipAddress, timeout);
                        if (reply.Status == IPStatus.Success) return reply;
                    }
                }
            }
            catch
            {
                // ignored
            }

            return null;
        }

        public static IPAddress GetDefaultGateway() =>
            NetworkInterface.GetAllNetworkInterfaces()
                .Where(networkInterface => networkInterface.OperationalStatus == OperationalStatus.Up)
                .Where(networkInterface => networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(networkInterface => networkInterface.GetIPProperties()?.GatewayAddresses)
                .Select(gateway => gateway?.Address)
                .Where(address => address != null)
                .Where(address => Array.FindIndex(address.GetAddressBytes(), Predicate) >=0 )
                .FirstOrDefault(address => address.AddressFamily == AddressFamily.InterNetwork);
        private static bool Predicate(byte b) { return b != 0; }
    }
}
