using System.Collections.Generic;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class BatteryStaticData : WmiBase
{
    /// <summary>
    /// Active is a flag; the device name, instance name and unique id are text.
    /// </summary>
    public bool Active => GetPropertyValue<bool>(BG());
    public string DeviceName => GetPropertyValue<string>(BQ());
    public string InstanceName => GetPropertyValue<string>(BI());
    public string UniqueID => GetPropertyValue<string>(lv());

    /// <summary>
    /// The new modifier hides the static Get inherited from WmiBase.
    /// </summary>
    public new static List<BatteryStaticData> Get()
        => Get<BatteryStaticData>(GK(), GG());
}
