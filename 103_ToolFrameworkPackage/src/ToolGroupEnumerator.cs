/*
 * Two enums: ToolGroupCategory, where ComponentTest is an alias of Standard, and
 * ToolGroupEnumerator, which numbers its first names implicitly from 0 and the rest explicitly
 * from 100.
 */
using System;

namespace ToolFrameworkPackage
{
    public enum ToolGroupCategory 
    {
        /// <summary>
        /// Standard is 0, the value a ToolGroup's Category holds until it is set.
        /// </summary>
        Standard, 
        Repair,
        /// <summary>
        /// Shares value 0 with Standard: the two compare equal, a switch cannot label both, and
        /// ToString may print either name.
        /// </summary>
        ComponentTest = Standard
    }

    public enum ToolGroupEnumerator
    {
        /// <summary>
        /// Generic is 0, so a new ToolGroup's GroupEnum reads Generic until assigned.
        /// </summary>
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
        WirelessNetworking,
        /// <summary>
        /// Implicit values end with WirelessNetworking at 22; from here each value is explicit, 100
        /// to 153, so adding names to the first block shifts only that block's values, not these.
        /// </summary>
        ACAdapterQualityCheck = 100,
        AudioGroup = 101,
        BaseCheckAndErasing = 102,
        Batch = 103,
        Battery = 104,
        BiosManagerMDM = 105,
        CMSL_T_CFR = 106,
        CMSL_T_EXT = 107,
        CMSL_T_FST = 108,
        CPU = 109,
        Camera = 110,
        Cleaning = 111,
        Computer = 112,
        DRIVER_VERSION = 113,
        DataSanitization = 114,
        DataSanitizationFast = 115,
        DataTransfer = 116,
        DeviceCare = 117,
        DeviceCareNoShutdown = 118,
        DeviceCheck = 119,
        DeviceCheckExtended = 120,
        DriverUpdateGroup = 121,
        DstGroup = 122,
        FigsGroup = 123,
        FirmwareUpgradeGroup = 124,
        GalrirexGroup = 125,
        HPImageAssistant = 126,
        HealthCheck = 127,
        HeatsensorCheck = 128,
        ImageAssistant = 129,
        LAN = 130,
        LegacyGroup = 131,
        MediaSubSystemGroup = 132,
        MonitorGroup = 133,
        PPID = 134,
        PSAPluginGroup = 135,
        PowerOnHours = 136,
        Privacy = 137,
        Restart = 138,
        STORAGEGroup = 139,
        SensorGroup = 140,
        Shutdown = 141,
        System = 142,
        SystemExtensiveTest = 143,
        SystemFastTest = 144,
        ThermalGroup = 145,
        UefiMemoryTestGroup = 146,
        Update = 147,
        UpdateDrivers = 148,
        Video = 149,
        VideoGroup = 150,
        WLAN = 151,
        WiredGroup = 152,
        WirelessGroup = 153,
    }
}
