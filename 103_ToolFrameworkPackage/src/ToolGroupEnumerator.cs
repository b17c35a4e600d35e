using System;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Repair marks groups meant for repair work, alongside the per-tool RepairMode flags.
    /// </summary>
    public enum ToolGroupCategory 
    {
        Standard, 
        Repair
    }

    /// <summary>
    /// Generic is the first member, so it is the default value for an unset group.
    /// </summary>
    public enum ToolGroupEnumerator
    {
        Generic,
        Audio,
        AllDriverUpdate,
        Debug,
        ExtendedSystemTests,
        FastSystemTests,
        Firmware,
        InputDevices,
        MediaStressWrapper,
        Memory,
        MonitoringTests,
        Multimedia,
        PowerSource,
        ProcessorMotherBoard,
        PrivacySettingsApplication,
        Sensors,
        Storage,
        Stressors,
        SoftwareFirmwareAnalysis,
        USB,
        VideoDisplay,
        WiredNetworking,
        WirelessNetworking
    }
}
