/*
 * Exposes the name, driver date, description and version, two device IDs and two integer fields
 * for each instance that the shared WmiBase query returns.
 */
using System.Collections.Generic;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class MSFT_NetAdapter : WmiBase
{
    /// <summary>
    /// Text properties fall back to an empty string, so callers need no null checks; the two
    /// integers take whatever GetPropertyValue returns.
    /// </summary>
    public string Name => GetPropertyValue<string>(S()) ?? string.Empty;
    public string DriverDateString => GetPropertyValue<string>(lq()) ?? string.Empty;
    public string DriverDescription => GetPropertyValue<string>(lR()) ?? string.Empty;
    public string DriverVersionString => GetPropertyValue<string>(lr()) ?? string.Empty;
    public string PNPDeviceID => GetPropertyValue<string>(w()) ?? string.Empty;
    public string DeviceID => GetPropertyValue<string>(s()) ?? string.Empty;
    public int NdisPhysicalMedium => GetPropertyValue<int>(lS());
    public int InterfaceAdminStatus => GetPropertyValue<int>(ls());

    public static List<MSFT_NetAdapter> Get()
        => Get<MSFT_NetAdapter>(lT(), lt());
}
