using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Comprehensive system information interface providing detailed hardware and software details about the system.
    /// </summary>
    public interface ISystemInfo
    {
        /// <summary>
        /// Gets detailed system information including BIOS, firmware and hardware specifics.
        /// </summary>
        ISystemInformation SystemInformation { get; }

        /// <summary>
        /// Gets the name of the currently running process.
        /// </summary>
        string CurrentProcessName { get; }

        /// <summary>
        /// Gets the system's serial number assigned by the manufacturer.
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Gets the current BIOS/firmware version installed on the system.
        /// </summary>
        string BiosVersion { get; }

        /// <summary>
        /// Gets the release date of the current BIOS version.
        /// </summary>
        string BiosReleaseDate { get; }

        /// <summary>
        /// Gets the version of the Keyboard Controller (KBC) firmware.
        /// </summary>
        string KBCVersion { get; }

        /// <summary>
        /// Gets the SATA controller mode configuration (AHCI, RAID, or IDE).
        /// </summary>
        string SATAMode { get; }

        /// <summary>
        /// Gets the system's SKU (Stock Keeping Unit) identifier.
        /// </summary>
        string Sku { get; }

        /// <summary>
        /// Gets the feature byte identifying system capabilities.
        /// </summary>
        string FeatureByte { get; }

        /// <summary>
        /// Gets the system's model name or designation.
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Gets the product name of the system.
        /// </summary>
        string Product { get; }

        /// <summary>
        /// Gets the system's product family identifier.
        /// </summary>
        string Family { get; }

        /// <summary>
        /// Gets the DirectSound latency measurement if available.
        /// </summary>
        TimeSpan? DirectSoundLatency { get; }

        /// <summary>
        /// Gets a value indicating whether AMD graphics drivers are installed.
        /// </summary>
        bool AMDGraphicsInstalled { get; }

        /// <summary>
        /// Gets the hardware revision version.
        /// </summary>
        string HardwareVersion { get; }

        /// <summary>
        /// Gets the firmware version installed on the system.
        /// </summary>
        string FirmwareVersion { get; }

        /// <summary>
        /// Gets a value indicating whether an IXVEVO platform has been detected.
        /// </summary>
        bool HPPlatformDetected { get; }

        /// <summary>
        /// Gets the installed operating system version.
        /// </summary>
        string InstalledOSVersion { get; }

        /// <summary>
        /// Gets a value indicating whether the operating system is 64-bit.
        /// </summary>
        bool Is64bitOperatingSystem { get; }

        /// <summary>
        /// Gets the application startup time.
        /// </summary>
        DateTime ApplicationStartTime { get; }

        /// <summary>
        /// Gets comprehensive application version information.
        /// </summary>
        IApplicationVersion ApplicationVersion { get; }

        /// <summary>
        /// Gets a value indicating whether the developer flag is set.
        /// </summary>
        bool IsDeveloperFlag { get; }

        /// <summary>
        /// Sets project information including start date and sprint duration.
        /// </summary>
        /// <param name="projectStartDate">The project start date in YYYY-MM-DD format.</param>
        /// <param name="daysInSprint">The number of days in each sprint cycle.</param>
        void SetProjectInfo(string projectStartDate, int daysInSprint);

        /// <summary>
        /// Gets the installation folder path.
        /// </summary>
        string InstallationFolder { get; }

        /// <summary>
        /// Gets the UWP (Universal Windows Platform) installation folder path.
        /// </summary>
        string UWPInstallationFolder { get; }

        /// <summary>
        /// Gets the executable directory path.
        /// </summary>
        string ExecutableFolder { get; }

        /// <summary>
        /// Gets the tool base (framework) folder path.
        /// </summary>
        string ToolBaseFolder { get; }

        /// <summary>
        /// Gets the collection of battery information.
        /// </summary>
        IEnumerable<IBattery> Battery { get; }

        /// <summary>
        /// Gets the collection of processor (CPU) information.
        /// </summary>
        IEnumerable<IProcessor> Processor { get; }

        /// <summary>
        /// Gets the collection of memory DIMM information.
        /// </summary>
        IEnumerable<IMemoryDimm> Memory { get; }

        /// <summary>
        /// Gets or sets the asynchronous task that retrieves hard drive information.
        /// </summary>
        Task<IInstanceDictionary<IHdd>> HardDriveTask { get; set; }

        string GPUDevice { get; }

        string CPUsDetected { get; }

        /// <summary>
        /// Gets the collection of optical drive (CD/DVD/Blu-ray) information.
        /// </summary>
        IEnumerable<IOdd> OpticalDrive { get; }

        /// <summary>
        /// Gets the collection of power supply information.
        /// </summary>
        IEnumerable<IPowerSupply> PowerSupply { get; }

        /// <summary>
        /// Gets the collection of thermal zone information.
        /// </summary>
        IEnumerable<IThermalZoneEventArgs> ThermalZones { get; }

        /// <summary>
        /// Gets the system vendor or manufacturer name.
        /// </summary>
        string Vendor { get; }

        /// <summary>
        /// Gets a value indicating whether WebView2 runtime is installed.
        /// </summary>
        bool IsWebView2RuntimeInstalled { get; }

        /// <summary>
        /// Gets the version of the WebView2 runtime.
        /// </summary>
        Version WebView2RuntimeVersion { get; }

        /// <summary>
        /// Gets the file name of the WebView2 executable.
        /// </summary>
        string WebView2FileName { get; }

        /// <summary>
        /// Gets a value indicating whether the Windows edition is Home.
        /// </summary>
        bool? IsHomeEdition { get; }
    }

    /// <summary>
    /// System information interface providing detailed hardware and software details about the system.
    /// </summary>
    public interface ISystemInformation
    {
        /// <summary>
        /// Gets IXVEVO-specific product family information.
        /// </summary>
        IHpProductFamily HpProductFamily { get; }

        /// <summary>
        /// Gets the system manufacturer name.
        /// </summary>
        string Manufacturer { get; }

        /// <summary>
        /// Gets the system model name or designation.
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Gets the system unique identifier.
        /// </summary>
        string SystemId { get; }

        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Gets the total system memory size in bytes.
        /// </summary>
        long MemorySize { get; }

        /// <summary>
        /// Gets the BIOS release date.
        /// </summary>
        string BiosDate { get; }

        /// <summary>
        /// Gets the BIOS/firmware revision version.
        /// </summary>
        string BiosRevision { get; }

        /// <summary>
        /// Gets the BIOS vendor or manufacturer name.
        /// </summary>
        string BiosVendor { get; }

        /// <summary>
        /// Gets the system serial number.
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Gets the baseboard/motherboard serial number.
        /// </summary>
        string BaseBoardSerialNumber { get; }

        /// <summary>
        /// Gets the asset tag identifier.
        /// </summary>
        string AssetTag { get; }

        /// <summary>
        /// Gets the Keyboard Controller (KBC) revision version.
        /// </summary>
        string KeyboardControllerRevision { get; }

        /// <summary>
        /// Gets the operating system image/version string.
        /// </summary>
        string OperatingSystemImage { get; }

        /// <summary>
        /// Gets the installed operating system version.
        /// </summary>
        string InstalledOSVersion { get; }

        /// <summary>
        /// Gets the installed operating system name (e.g., Windows 10/11).
        /// </summary>
        string InstalledOSName { get; }

        /// <summary>
        /// Gets the build identifier.
        /// </summary>
        string BuildId { get; }

        /// <summary>
        /// Gets the feature byte identifying system capabilities.
        /// </summary>
        string FeatureByte { get; }

        /// <summary>
        /// Gets a value indicating whether this is an IXVEVO platform.
        /// </summary>
        bool IsHpPlatform { get; }

        /// <summary>
        /// Gets the product family name.
        /// </summary>
        string Family { get; }

        /// <summary>
        /// Gets the memory form factor identifier.
        /// </summary>
        int MemoryFormFactor { get; }

        /// <summary>
        /// Gets the system manufacturing date (Born On date).
        /// </summary>
        string BornOnDate { get; }

        /// <summary>
        /// Gets the operating system version string.
        /// </summary>
        string OSVersion { get; }

        /// <summary>
        /// Gets the platform build version string.
        /// </summary>
        string BuildVersion { get; }

        /// <summary>
        /// Gets the servicing release of the operating system (Windows 10 ReleaseId); null when unknown.
        /// </summary>
        int? ServiceVersion { get; }

        /// <summary>
        /// Gets a value indicating whether this is a Perseus platform.
        /// </summary>
        bool IsPerseus { get; }

        /// <summary>
        /// Gets PCA error codes associated with the system.
        /// </summary>
        IEnumerable<string> PCAErrorCodes { get; }
    }
}
