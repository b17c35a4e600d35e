/*
 * Groups the package's shared enumerations: RAID type codes, NPU vendors, wireless preconditions,
 * trace levels, result units and network physical media.
 */
namespace ToolFrameworkPackage;

public enum RaidTypeEnumerator
{
    CSMI_SAS_RAID_TYPE_NONE,
    CSMI_SAS_RAID_TYPE_0,
    CSMI_SAS_RAID_TYPE_1,
    CSMI_SAS_RAID_TYPE_10,
    CSMI_SAS_RAID_TYPE_5,
    CSMI_SAS_RAID_TYPE_15,
    CSMI_SAS_RAID_TYPE_6,
    CSMI_SAS_RAID_TYPE_50,
    CSMI_SAS_RAID_TYPE_VOLUME,
    CSMI_SAS_RAID_TYPE_1E,
    /// <summary>
    /// Only OTHER (0xFF) and END (0xFE) have explicit values; the rest count up from zero, so
    /// VOLUME is 8 and 1E is 9.
    /// </summary>
    CSMI_SAS_RAID_TYPE_OTHER = 0xFF,
    CSMI_SAS_RAID_TYPE_END = 0xFE,
    /// <summary>
    /// Alias sharing value 0 with CSMI_SAS_RAID_TYPE_NONE.
    /// </summary>
    None = CSMI_SAS_RAID_TYPE_NONE
}

public enum NPUManufacturer
{
    Intel,
    Qualcomm,
    AMD,
    Nvidia,
    /// <summary>
    /// Equals the implicit value after Nvidia (3).
    /// </summary>
    Unknown = 4,
}

public enum WiFi_Preconditions
{
    WirelessNotEnabled,
    AirplaneModeOn
}

public enum TraceType{
    Error, Info, Warn
}

public enum TestResultUnits{
    MiliSeconds, Seconds, Minutes,
    DegreesCelsius, DegreesFahrenheit,
    Lux,
    mW, mWh
}

//https://learn.microsoft.com/en-us/windows-hardware/drivers/network/ndis-physical-medium
public enum _NDIS_PHYSICAL_MEDIUM : uint
{
    /// <summary>
    /// Values count from zero in listed order, so inserting or reordering members shifts every
    /// later value.
    /// </summary>
    NdisPhysicalMediumUnspecified,
    NdisPhysicalMediumWirelessLan,
    NdisPhysicalMediumCableModem,
    NdisPhysicalMediumPhoneLine,
    NdisPhysicalMediumPowerLine,
    NdisPhysicalMediumDSL,
    NdisPhysicalMediumFibreChannel,
    NdisPhysicalMedium1394,
    NdisPhysicalMediumWirelessWan,
    NdisPhysicalMediumNative802_11,
    NdisPhysicalMediumBluetooth,
    NdisPhysicalMediumInfiniband,
    NdisPhysicalMediumWiMax,
    NdisPhysicalMediumUWB,
    NdisPhysicalMedium802_3,
    NdisPhysicalMedium802_5,
    NdisPhysicalMediumIrda,
    NdisPhysicalMediumWiredWAN,
    NdisPhysicalMediumWiredCoWan,
    NdisPhysicalMediumOther,
    NdisPhysicalMediumNative802_15_4,
    /// <summary>
    /// Value 21, one past Native802_15_4 (20).
    /// </summary>
    NdisPhysicalMediumMax, // Not a real physical type, defined as an upper-bound
    /// <summary>
    /// Alias sharing value 9 with Native802_11.
    /// </summary>
    NdisPhysicalMedium802_11 = NdisPhysicalMediumNative802_11,
}
