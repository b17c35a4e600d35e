namespace ToolFrameworkPackage;

using System;
using ToolFrameworkPackage;
using ToolFrameworkPackage;

/// <summary>
/// This class implements the IPlatformInfo interface
/// </summary>
public class PlatformInfo : IPlatformInfo
{
    private readonly ISystemInfo systemInfo;

    /// <summary>
    /// Gets or sets a value indicating whether the platform supports BIOS flashing
    /// </summary>
    public bool SupportsBiosFlash { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the platform supports battery monitoring
    /// </summary>
    public bool SupportsBattery { get; set; }

    /// <summary>
    /// Evaluates if the current platform supports BIOS flashing.
    /// Performs the following checks:
    /// - Is 64-bit OS
    /// - Is an IXVEVO platform
    /// - Is a Windows OS
    /// - Belongs to a supported family class
    /// </summary>
    /// <returns></returns>
    private bool HasBiosFlashSupport()
    {
        // Each check returns early with false, so the result is true only when every check passes
        // in turn.
        bool isBiosFlashSupported = false;
        if (!systemInfo.Is64bitOperatingSystem)
        {
            return isBiosFlashSupported;
        }

        // The vendor string is lowered with invariant culture before comparing, so the constant
        // must be stored in lower case or this check never passes.
        if (!systemInfo.Vendor.ToLowerInvariant().Equals(CommonConstants.HPVendorStr))
        {
            return isBiosFlashSupported;
        }

        // Matching is a substring test on the installed OS version text; either marker alone is
        // enough to pass the Windows check.
        bool isWindowsOs = systemInfo.InstalledOSVersion.Contains(CommonConstants.WindowsProductName);
        bool isWindows11VersionOs = systemInfo.InstalledOSVersion.Contains(CommonConstants.Windows11);

        if (!isWindowsOs && !isWindows11VersionOs)
        {
            return isBiosFlashSupported;
        }

        // Only these three family classes qualify; any other class, including a newly added one,
        // leaves flashing unsupported until it is listed here.
        bool isSupportedClassMachines = systemInfo.SystemInformation.HpProductFamily.FamilyClass == HPFamilyClass.Gozer ||
                                        systemInfo.SystemInformation.HpProductFamily.FamilyClass == HPFamilyClass.Zeta ||
                                        systemInfo.SystemInformation.HpProductFamily.FamilyClass == HPFamilyClass.Foster;
        if (!isSupportedClassMachines)
        {
            return isBiosFlashSupported;
        }

        isBiosFlashSupported = true;
        return isBiosFlashSupported;
    }

    /// <summary>
    /// Determines if battery support is available
    /// </summary>
    /// <returns></returns>
    private bool CheckBatterySupport
    {
        get
        {
            // Battery support means the computer type is Notebook; every other computer type
            // reports no battery.
            var isLaptop = systemInfo.SystemInformation.HpProductFamily.ComputerType == HPComputerType.Notebook;
            return isLaptop;
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PlatformInfo" /> class
    /// </summary>
    /// <param name="systemInfo"></param>
    public PlatformInfo(ISystemInfo systemInfo)
    {
        // The field must be set before the two evaluations below, since both read it. The results
        // are computed once here and are not refreshed if system info changes later.
        this.systemInfo = systemInfo;
        SupportsBattery = this.CheckBatterySupport;
        SupportsBiosFlash = this.HasBiosFlashSupport();
    }
}
