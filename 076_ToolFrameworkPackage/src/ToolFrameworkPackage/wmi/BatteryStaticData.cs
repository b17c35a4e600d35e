using System.Collections.Generic;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class BatteryStaticData : WmiBase
{
    /// <summary>
    /// All four flags are read through the same boolean conversion.
    /// </summary>
    public bool Active => GetPropertyValue<bool>(BG());
    public bool DeviceName => GetPropertyValue<bool>(BQ());
    public bool InstanceName => GetPropertyValue<bool>(BI());
    public bool UniqueID => GetPropertyValue<bool>(lv());

    /// <summary>
    /// The new modifier hides the static Get inherited from WmiBase.
    /// </summary>
    public new static List<BatteryStaticData> Get()
        => Get<BatteryStaticData>(GK(), GG());
}
