/*
 * Exposes one boolean property for each instance that the shared WmiBase query returns.
 */
using System.Collections.Generic;
using System.Management;
using static ResourceStrings;

namespace ToolFrameworkPackage.Wmi;

public class BatteryStatus : WmiBase
{
    public bool PowerOnline => GetPropertyValue<bool>(lW());

    public static List<BatteryStatus> Get()
        => Get<BatteryStatus>(GK(), LF());
}
