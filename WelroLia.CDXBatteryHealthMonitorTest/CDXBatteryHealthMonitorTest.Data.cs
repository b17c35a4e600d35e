// Missing pieces of the battery health monitor (101 CDXBatteryHealthMonitorTest): the event-log
// names and entries it writes with, the positions of the battery log lines it reads, the mitigation
// codes it checks, and the rest of its LocalizedContent (the constructor taking the tool's localize
// context, the text table and the progress text). The texts were in the tool's encoded string
// table (App.Resources.ResourceStrings), whose data is not in the repo: every text is empty.
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia
{
    public partial class CDXBatteryHealthMonitorTest
    {
        private const string CDXToolLogSource = "CDXBatteryHealthMonitorTest";
        private const string CDXErrorCodeEntry = "CDXErrorCode";
        private const string BatteryHealthBelowThreshold = "BatteryHealthBelowThreshold";
        private const string BatteryChargeHealthValidationFailure = "BatteryChargeHealthValidationFailure";
        private const string CDXDetails_BatteryCare = "CDXDetails_BatteryCare";
        private const string CDXDetails_BatteryCareBackup = "CDXDetails_BatteryCareBackup";
        private const string DELL_INC = "DELL_INC";
        private const string DELLINC = "DELLINC";
        private const string BAD_CELL = "BAD_CELL";

        /// <summary>
        /// Positions of the "Name: value," lines in the CDX battery log: the battery's properties
        /// in the order the CDX battery data logs them (design capacity, full charge capacity, ...),
        /// then the battery-care lines.
        /// </summary>
        private enum EnumBatteryData
        {
            DesignCapacity = 0,
            FullChargeCapacity = 1,
            Mitigation = 18,
            VolumeDeviceId = 19,
        }

        private enum EnumMitigation
        {
            Error_Retest = 1,
            UnplugACAdapter = 2,
        }

        public partial class LocalizedContent
        {
            private static readonly string[] Keys =
            {
                "Battery",
                "ChargeState",
                "ComponentTests",
                "Description",
                "Exiting",
                "Instructions",
                "LogicState",
                "NOT_AVAILABLE",
                "OK",
                "OK_NO_AC",
                "Primary",
                "Progress",
                "Secondary",
                "STR_BUTTON_CANCEL",
                "TestExitTimer",
                "TestInProgress",
                "Third",
                "ToolName",
                "Unknown",
                "Next",
                "CONNECT_AC_ADAPTER",
                "Retest",
                "Unplug_primary",
                "Unplug_secondary",
                "Unplug_third",
                "BAD_CELL",
                "BAD_DESIGN_VOLTAGE",
                "BLOWN_FUSE",
                "CORRUPT_CAPACITY",
                "NOT_CHARGING",
                "TEMPERATURE_ALARM",
                "TRICKLE_OVERCHARGE",
                "VOLTAGE_OUT_OF_SPEC",
                "LOW_VOLTAGE_DISABLE",
                "STR_BATTERY_AC_ADAPTER_NOT_OK",
                "STR_BATTERY_AC_ADAPTER_REPLACE",
                "STR_BATTERY_CARE_FUNCTION_HELP_1",
                "STR_BATTERY_PERFORM_STEPS",
                "STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY",
                "STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD",
                "STR_BATTERY_RETEST_WITH_BATTERYCHECK",
                "STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN",
                "STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED",
                "STR_PRIMARY_BATTERY_DEEP_DISCHARGED",
                "STR_PRIMARY_BATTERY_DISCHARGE",
                "STR_PRIMARY_BATTERY_DISCHARGE_30M",
                "STR_PRIMARY_BATTERY_FULLY_CHARGED",
                "STR_PRIMARY_BATTERY_REPLACE",
                "STR_PRIMARY_BATTERY_REQUEST_CHARGE",
                "STR_PRIMARY_BATTERY_TEMP_EXCEEDED",
                "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS",
                "STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED",
                "STR_SECONDARY_BATTERY_DEEP_DISCHARGED",
                "STR_SECONDARY_BATTERY_DISCHARGE",
                "STR_SECONDARY_BATTERY_DISCHARGE_30M",
                "STR_SECONDARY_BATTERY_FULLY_CHARGED",
                "STR_SECONDARY_BATTERY_REMOVE",
                "STR_SECONDARY_BATTERY_REPLACE",
                "STR_SECONDARY_BATTERY_REQUEST_CHARGE",
                "STR_SECONDARY_BATTERY_TEMP_EXCEEDED",
                "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS",
                "STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED",
                "STR_THIRD_BATTERY_DEEP_DISCHARGED",
                "STR_THIRD_BATTERY_DISCHARGE",
                "STR_THIRD_BATTERY_DISCHARGE_30M",
                "STR_THIRD_BATTERY_FULLY_CHARGED",
                "STR_THIRD_BATTERY_REMOVE",
                "STR_THIRD_BATTERY_REPLACE",
                "STR_THIRD_BATTERY_REQUEST_CHARGE",
                "STR_THIRD_BATTERY_TEMP_EXCEEDED",
                "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS",
                "STR_HELP_AC_ADAPTER_CONNECT",
                "STR_BUTTON_CALIBRATE_BATTERY",
                "AsyncExecutionFailureOnEventPlatformManager",
            };

            /// <summary>
            /// Language (the culture names of SupportedLanguages) to key to text.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content =
                SupportedLanguages.Values.Select(l => l.Value).Distinct()
                    .ToDictionary(l => l, l => Keys.ToDictionary(k => k, k => string.Empty));

            public LocalizedContent(ILocalizeContext localize)
            {
                Localize = localize;
            }

            public string AsyncExecutionFailureOnEventPlatformManager
            {
                get => content[Localize.Language]["AsyncExecutionFailureOnEventPlatformManager"];
            }
        }
    }
}
