/*
 * Exposes an instance id, a name and location text for each instance returned by the shared
 * WmiBase query. Each string falls back to empty when the property value is null.
 */
using System.Collections.Generic;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class MSFT_NetAdapterHardwareInfoSettingData : WmiBase
{
    public string InstanceId => GetPropertyValue<string>(lU()) ?? string.Empty;
    public string Name => GetPropertyValue<string>(S()) ?? string.Empty;
    public string LocationInformationString => GetPropertyValue<string>(lu()) ?? string.Empty;

    public static List<MSFT_NetAdapterHardwareInfoSettingData> Get()
        => Get<MSFT_NetAdapterHardwareInfoSettingData>(lT(), lV());
}
