namespace SureCheckApi
{
    /// <summary>
    /// Fixed texts of the SureCheck services (their resource file did not come with the code);
    /// values as the older SureCheck server code beside it spells them out.
    /// </summary>
    internal static class Strings
    {
        // WMI
        internal static string CimRoot => @"root\cimv2";
        internal static string wmi => @"\\.\";
        internal static string SELECT_asterik => "SELECT * FROM ";
        internal static string UUID_cp => "UUID";
        internal static string Manufacturer_cs => "Manufacturer";
        internal static string Caption_os => "Caption";

        // Settings
        internal static string DefaultCSO => "";
        internal static string RepairMode => "RepairMode";
        internal static string sc_repairmode_uri => "repair";

        // Monitoring
        internal static string SureCheck => "IXVEVO Diagnostics";
        internal static string bg_battery => "B088469F-B159-4D7E-B4F9-0F1ED77A95AA";
        internal static string hdd_smartcheck => "94B6E0D7-9193-4478-95EE-63C68953E262";
        internal static string TestName => "TestName";
        internal static string True => "True";
        internal static string SerialDate => "yyyy'/'MM'/'dd";
        internal static string BHM_IdentificationString => "0";
        internal static string ReportMSIEvent => "Notification";
        internal static string DetailMonitoringEvent => "MonitoringEvent";
        internal static string mp_ProcessRecord => "Notification";
        internal static string exception_message => "Monitoring Exception: ";
        internal static string BatteryCapacityLessThanFiftyPercentOfDesignValue => "Charge < 50%";
        internal static string BatteryManufacturingDateMoreThanFiftyRemainingDays => "Let Contoso Manage My Battery Charging";
        internal static string BatteryManufacturingDateMoreThanOneYear => "Maximize my battery health";
        internal static string BatteryABOStatusColumnTrue => "User has disabled Adaptive Battery Optimizer feature in BIOS";
        internal static string BatteryBCFStatusColumnTrue => "The battery charges up to 100%";

        // Task scheduler
        internal static string STR0001 => ".*";
        internal static string STR0002 => "IXVEVO Inc.";
    }
}
