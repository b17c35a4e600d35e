using System;
using System.Management;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL
{
    /// <summary>
    /// Checks of the network adapters WMI reports. A failed NIC task on an adapter that is not a
    /// physical one (Win32_NetworkAdapter PhysicalAdapter = False) is reported as a false positive.
    /// </summary>
    public static class WmiAdapterChecks
    {
        public static bool HasMatchingAdapter(string duid)
        {
            if (string.IsNullOrEmpty(duid))
            {
                return false;
            }
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT PNPDeviceID FROM Win32_NetworkAdapter WHERE PhysicalAdapter = False"))
                {
                    foreach (ManagementBaseObject adapter in searcher.Get())
                    {
                        if (string.Equals(adapter["PNPDeviceID"]?.ToString(), duid, StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Warn(0, $"Network adapter check failed. Details: {ex.Message}");
            }
            return false;
        }
    }
}
