using System;
using System.Buffers;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace App.WifiSetup;

internal class GatewayPinger
{
    /// <summary>
    /// Returns null when no gateway is found or no ping succeeds.
    /// </summary>
    public PingReply? PingDefaultGateway(int timeout, int count = 1) =>
        PingAddress(GetDefaultGateway(), timeout, count);

    public PingReply? PingAddress(IPAddress? ip, int timeout, int count = 1)
    {
        if (ip is null)
        {
            return null;
        }
        
        try
        {
            using var ping = new Ping();

            // Stops at the first successful reply; failed attempts are retried up to count times,
            // and a count of zero or less sends nothing.
            for (var i = 0; i < count; i++)
            {
                var result = ping.Send(ip, timeout);

                // Any exception from sending, such as a timeout value below zero, ends the loop
                // and yields null.
                if (result!.Status == IPStatus.Success)
                {
                    return result;
                }
            }
        }
        catch
        {
            // ignored
        }

        return null;
    }
    
    public IPAddress? GetDefaultGateway()
    {
        return NetworkInterface.GetAllNetworkInterfaces()
            .Where(il => il.OperationalStatus == OperationalStatus.Up)
            .Where(il => il.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .SelectMany(il => il.GetIPProperties()?.GatewayAddresses!)
            .Select(giai => giai?.Address)
            .Where(ip => ip is not null)
            .Where(ip => Array.FindIndex(ip!.GetAddressBytes(), x => x != 0) >= 0)
            .FirstOrDefault(ip => ip!.AddressFamily == AddressFamily.InterNetwork);
    }
}
