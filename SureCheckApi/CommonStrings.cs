namespace SureCheckApi
{
    /// <summary>
    /// Names and text pieces of the monitoring tasks. The task names are the command-line
    /// switches the tasks start the application with.
    /// </summary>
    public static class CommonStrings
    {
        public static string BackgroundTestsMonitor() => "SmartCheckTest";
        public static string BatteryTestMonitor() => "BatteryStatusTest";
        public static string FastSystemTestMonitor() => "FastSystemTests";
        public static string FastBackgroundTestMonitor() => "FastSystemTestsMonitor";
        public static string SmartHardwareMonitorUI() => "SmartCheckError";
        public static string BatteryMonitorUI() => "BatteryStatusError";
        public static string FastSystemTestMonitorUI() => "LaunchUI";

        public static string BatteryOnDemandComponent() => "BatteryTest";
        public static string BatteryOnPromptComponent() => "BatteryStatusError";
        public static string BatteryPowerDisconnectComponent() => "BHM1";
        public static string BatteryPowerConnectComponent() => "BHM2";
        public static string BatteryPsuFailedComponent() => "BCF";
        public static string HardwareOnPromptComponent() => "SmartCheckError";
        public static string FastSystemOnPromptComponent() => "FastSystemTests";

        public static string BatteryTestId() => "B088469F-B159-4D7E-B4F9-0F1ED77A95AA";
        public static string UIWebsiteId() => "94B6E0D7-9193-4478-95EE-63C68953E262";

        public static string UwpAppPath() => "cmd";
        public static string UwpArgumentsPrefix() => "/c start dorlabex://";
        public static string DefaultUwpArguments() => "/c start dorlabex:";
        public static string ArgumentSeparator() => "-";

        public static string TaskAuthor() => "IXVEVO Inc.";
        public static string TaskFolder() => "";
        public static string TaskFolderPath() => "\\Fabrikam\\Fabrikam Diagnostics";

        public static string EventLoggerPath() => @"c:\windows\system32\schtasks.exe";
        public static string EventLoggerOnDemandTaskPrefix() => "Uninstall-";
        public static string EventViewerRawQueryStart() => "<QueryList><Query Id=\"0\" Path=\"Microsoft-Windows-TaskScheduler/Operational\"><Select Path=\"Microsoft-Windows-TaskScheduler/Operational\">*[System[Provider[@Name='Microsoft-Windows-TaskScheduler'] and EventID=203]] and *[EventData[Data='";
        public static string EventViewerRawQueryEnd() => "']]</Select></Query></QueryList>";
        public static string AddQuotes() => "/Change /Disable /tn \"";
        public static string AddQuotesWithSpace() => "\" ";
        public static string TaskSchedulerEventLoggerDescriptionPrefix() => "Disable task ";
        public static string TaskSchedulerEventLoggerDescriptionSuffix() => " after uninstallation";

        public static string TaskSchedulerEventLoggerLogNamePathBegin() => "<QueryList><Query Id=\"0\" Path=\"IXVEVO Diagnostics\"><Select Path=\"IXVEVO Diagnostics\">*[System[Provider[@Name='";
        public static string TaskSchedulerEventLoggerOnDemandTaskPrefix() => "";
        public static string TaskSchedulerEventLoggerSeverityPathEnd() => "'] and EventID=";
        public static string TaskSchedulerEventLoggerTaskCategoryPathEnd() => " ]]</Select>";
        public static string TaskSchedulerEventLoggerQueryEnd() => "</Query></QueryList>";

        public static string Space() => " ";
        public static string DefaultNextRunTime() => "0000-00-00 00:00:00";
        public static string YearFormat() => "0000";
        public static string TwoDigitFormat() => "00";
    }
}
