// Key tables of the system-profile software tab: section keys and labels (ToolABase), BIOS setting
// names, driver classes. Their texts did not come with the program; each key is its own value, which
// keeps the sections and labels apart (the tab keys its dictionaries on them).
namespace ZALRIRA.SharedComponents.ApplicationSpecific.SideDrawerContentComponents
{
    internal static class ToolABaseLocalization
    {
        public const string architecture = "architecture";
        public const string architecture_label = "architecture_label";
        public const string battery = "battery";
        public const string bios = "bios";
        public const string bios_config = "bios_config";
        public const string bios_config_title = "bios_config_title";
        public const string bios_configuration = "bios_configuration";
        public const string bios_setting = "bios_setting";
        public const string chipset = "chipset";
        public const string coprocessor = "coprocessor";
        public const string cpu_count = "cpu_count";
        public const string cpu_count_label = "cpu_count_label";
        public const string cpu_name = "cpu_name";
        public const string cpu_name_label = "cpu_name_label";
        public const string data = "data";
        public const string device_name = "device_name";
        public const string device_name_label = "device_name_label";
        public const string driver = "driver";
        public const string driver_audio = "driver_audio";
        public const string driver_audio_title = "driver_audio_title";
        public const string driver_battery = "driver_battery";
        public const string driver_battery_title = "driver_battery_title";
        public const string driver_biometric = "driver_biometric";
        public const string driver_biometric_title = "driver_biometric_title";
        public const string driver_camera = "driver_camera";
        public const string driver_camera_title = "driver_camera_title";
        public const string driver_chipset = "driver_chipset";
        public const string driver_chipset_title = "driver_chipset_title";
        public const string driver_class = "driver_class";
        public const string driver_display = "driver_display";
        public const string driver_display_title = "driver_display_title";
        public const string driver_graphics_coprocessor = "driver_graphics_coprocessor";
        public const string driver_graphics_coprocessor_title = "driver_graphics_coprocessor_title";
        public const string driver_network = "driver_network";
        public const string driver_network_title = "driver_network_title";
        public const string driver_provider = "driver_provider";
        public const string driver_provider_label = "driver_provider_label";
        public const string driver_storage = "driver_storage";
        public const string driver_storage_title = "driver_storage_title";
        public const string driver_usb = "driver_usb";
        public const string driver_usb_title = "driver_usb_title";
        public const string driver_version = "driver_version";
        public const string driver_version_label = "driver_version_label";
        public const string firmware_type = "firmware_type";
        public const string firmware_type_label = "firmware_type_label";
        public const string graphics = "graphics";
        public const string hostname = "hostname";
        public const string hostname_label = "hostname_label";
        public const string installation_date = "installation_date";
        public const string installation_date_label = "installation_date_label";
        public const string last_boot_time = "last_boot_time";
        public const string last_boot_time_label = "last_boot_time_label";
        public const string last_boot_uptime = "last_boot_uptime";
        public const string last_boot_uptime_label = "last_boot_uptime_label";
        public const string last_update_date = "last_update_date";
        public const string last_update_date_label = "last_update_date_label";
        public const string locale = "locale";
        public const string os = "os";
        public const string os_build = "os_build";
        public const string os_build_label = "os_build_label";
        public const string os_name = "os_name";
        public const string os_title = "os_title";
        public const string os_version = "os_version";
        public const string os_version_label = "os_version_label";
        public const string secureboot = "secureboot";
        public const string secureboot_label = "secureboot_label";
        public const string semicolon_space = "semicolon_space";
        public const string system_language = "system_language";
        public const string system_language_label = "system_language_label";
        public const string system_model = "system_model";
        public const string uac = "uac";
        public const string uac_label = "uac_label";
        public const string usage = "usage";
        public const string usage_summary = "usage_summary";
        public const string value = "value";
        public const string @true = "true";
        public const string @false = "false";
        public const string virtualization = "virtualization";
        public const string virtualization_label = "virtualization_label";
    }

    internal static class BiosSettingLocalization
    {
        public const string AssetTag = "AssetTag";
        public const string BatteryCycleCount = "BatteryCycleCount";
        public const string Date = "Date";
        public const string DaysSince2000 = "DaysSince2000";
        public const string EcInterfaceVersion = "EcInterfaceVersion";
        public const string FanSpeed = "FanSpeed";
        public const string ManageabilityEcVersion = "ManageabilityEcVersion";
        public const string ManagementSecurityMode = "ManagementSecurityMode";
        public const string None = "None";
        public const string NotAvailable = "NotAvailable";
        public const string PeciCpuTemperature = "PeciCpuTemperature";
        public const string PeciInfo = "PeciInfo";
        public const string PowerMode = "PowerMode";
        public const string RtcTimeDrift = "RtcTimeDrift";
        public const string SerialNumber = "SerialNumber";
        public const string ServiceTag = "ServiceTag";
        public const string Settings = "Settings";
        public const string SystemBoardTemperature = "SystemBoardTemperature";
        public const string SystemUuid = "SystemUuid";
        public const string Time = "Time";
        public const string TotalTimeDiffSum = "TotalTimeDiffSum";
    }

    internal static class DriverClassTypes
    {
        public const string audio = "audio";
        public const string battery = "battery";
        public const string biometric = "biometric";
        public const string camera = "camera";
        public const string chipset = "chipset";
        public const string display = "display";
        public const string graphics_coprocessor = "graphics_coprocessor";
        public const string network = "network";
        public const string storage = "storage";
        public const string usb = "usb";
    }

    internal static class DriverNameLocalization
    {
        public const string Unknown = "Unknown";
    }
}
