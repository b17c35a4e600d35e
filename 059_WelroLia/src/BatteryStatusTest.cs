/*
 * Supplies the battery status test's display strings through one read-only property per key. Each
 * property looks its key up in a two-level dictionary, with the current language from Localize as
 * the outer key and the string's name as the inner key. The constructor sets Localize to
 * InvariantContext, which fixes the language to "English" and never raises a change event, so
 * every lookup reads the "English" inner dictionary. The dictionary starts empty, and any getter
 * throws KeyNotFoundException until the matching entries exist. Each getter's key literal is
 * spelled exactly like its property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.XPath;
using System.ServiceProcess;
using ToolFrameworkPackage;

namespace WelroLia
{
    public partial class BatteryStatusTest : BatteryCheckWrapperBase
    {
        public partial class LocalizedContent
        {
            /// <summary>
            /// The outer key is a language name such as the "English" that InvariantContext
            /// returns; the inner key is a string name such as "Battery". A missing language or a
            /// missing name makes the indexer throw rather than return null.
            /// </summary>
            private readonly Dictionary<string, Dictionary<string, string>> content;

            /// <summary>
            /// Sets both Localize and content here, so no getter meets a null context or
            /// dictionary; content holds no entries yet at this point.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new InvariantContext();
                content = new Dictionary<string, Dictionary<string, string>>();
            }

            /// <summary>
            /// While InvariantContext is in use, reading Battery resolves to
            /// content["English"]["Battery"]. Every getter below follows the same two-step lookup
            /// with its own key.
            /// </summary>
            public string Battery
            {
                get { return content[Localize.Language]["Battery"]; }
            }

            public string ChargeState
            {
                get { return content[Localize.Language]["ChargeState"]; }
            }

            public string ComponentTests
            {
                get { return content[Localize.Language]["ComponentTests"]; }
            }

            public string Description
            {
                get { return content[Localize.Language]["Description"]; }
            }

            public string Exiting
            {
                get { return content[Localize.Language]["Exiting"]; }
            }

            public string Instructions
            {
                get { return content[Localize.Language]["Instructions"]; }
            }

            public string LogicState
            {
                get { return content[Localize.Language]["LogicState"]; }
            }

            /// <summary>
            /// Key names mix styles, for example NOT_AVAILABLE, OK_NO_AC, Unplug_primary and
            /// STR_BUTTON_CANCEL. The dictionaries use the default string comparer, which is
            /// case-sensitive, so the stored keys must match these spellings exactly.
            /// </summary>
            public string NOT_AVAILABLE
            {
                get { return content[Localize.Language]["NOT_AVAILABLE"]; }
            }

            public string OK
            {
                get { return content[Localize.Language]["OK"]; }
            }

            public string OK_NO_AC
            {
                get { return content[Localize.Language]["OK_NO_AC"]; }
            }

            public string Primary
            {
                get { return content[Localize.Language]["Primary"]; }
            }

            public string Progress
            {
                get { return content[Localize.Language]["Progress"]; }
            }

            public string Secondary
            {
                get { return content[Localize.Language]["Secondary"]; }
            }

            public string STR_BUTTON_CANCEL
            {
                get { return content[Localize.Language]["STR_BUTTON_CANCEL"]; }
            }

            public string TestExitTimer
            {
                get { return content[Localize.Language]["TestExitTimer"]; }
            }

            public string TestInProgress
            {
                get { return content[Localize.Language]["TestInProgress"]; }
            }

            public string Third
            {
                get { return content[Localize.Language]["Third"]; }
            }

            /// <summary>
            /// This is a string key lookup, separate from the BatteryMetaData.ToolName enum that
            /// the base wrapper's TestName returns.
            /// </summary>
            public string ToolName
            {
                get { return content[Localize.Language]["ToolName"]; }
            }

            public string Unknown
            {
                get { return content[Localize.Language]["Unknown"]; }
            }

            public string Next
            {
                get { return content[Localize.Language]["Next"]; }
            }

            public string CONNECT_AC_ADAPTER
            {
                get { return content[Localize.Language]["CONNECT_AC_ADAPTER"]; }
            }

            public string Retest
            {
                get { return content[Localize.Language]["Retest"]; }
            }

            /// <summary>
            /// There are three Unplug_ keys, one each for primary, secondary and third, matching
            /// the three per-position STR_ families further down.
            /// </summary>
            public string Unplug_primary
            {
                get { return content[Localize.Language]["Unplug_primary"]; }
            }

            public string Unplug_secondary
            {
                get { return content[Localize.Language]["Unplug_secondary"]; }
            }

            public string Unplug_third
            {
                get { return content[Localize.Language]["Unplug_third"]; }
            }

            /// <summary>
            /// The nine keys from BAD_CELL to LOW_VOLTAGE_DISABLE are upper-case names without the
            /// STR_ prefix. Each must exist under the current language exactly as written, or
            /// reading its property throws.
            /// </summary>
            public string BAD_CELL
            {
                get { return content[Localize.Language]["BAD_CELL"]; }
            }

            public string BAD_DESIGN_VOLTAGE
            {
                get { return content[Localize.Language]["BAD_DESIGN_VOLTAGE"]; }
            }

            public string BLOWN_FUSE
            {
                get { return content[Localize.Language]["BLOWN_FUSE"]; }
            }

            public string CORRUPT_CAPACITY
            {
                get { return content[Localize.Language]["CORRUPT_CAPACITY"]; }
            }

            public string NOT_CHARGING
            {
                get { return content[Localize.Language]["NOT_CHARGING"]; }
            }

            public string TEMPERATURE_ALARM
            {
                get { return content[Localize.Language]["TEMPERATURE_ALARM"]; }
            }

            public string TRICKLE_OVERCHARGE
            {
                get { return content[Localize.Language]["TRICKLE_OVERCHARGE"]; }
            }

            public string VOLTAGE_OUT_OF_SPEC
            {
                get { return content[Localize.Language]["VOLTAGE_OUT_OF_SPEC"]; }
            }

            public string LOW_VOLTAGE_DISABLE
            {
                get { return content[Localize.Language]["LOW_VOLTAGE_DISABLE"]; }
            }

            /// <summary>
            /// From here on, both the property names and the lookup keys carry the STR_ prefix.
            /// </summary>
            public string STR_BATTERY_AC_ADAPTER_NOT_OK
            {
                get { return content[Localize.Language]["STR_BATTERY_AC_ADAPTER_NOT_OK"]; }
            }

            public string STR_BATTERY_AC_ADAPTER_REPLACE
            {
                get { return content[Localize.Language]["STR_BATTERY_AC_ADAPTER_REPLACE"]; }
            }

            public string STR_BATTERY_CARE_FUNCTION_HELP_1
            {
                get { return content[Localize.Language]["STR_BATTERY_CARE_FUNCTION_HELP_1"]; }
            }

            public string STR_BATTERY_PERFORM_STEPS
            {
                get { return content[Localize.Language]["STR_BATTERY_PERFORM_STEPS"]; }
            }

            public string STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY
            {
                get { return content[Localize.Language]["STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY"]; }
            }

            public string STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD
            {
                get { return content[Localize.Language]["STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD"]; }
            }

            public string STR_BATTERY_RETEST_WITH_BATTERYCHECK
            {
                get { return content[Localize.Language]["STR_BATTERY_RETEST_WITH_BATTERYCHECK"]; }
            }

            public string STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN
            {
                get { return content[Localize.Language]["STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN"]; }
            }

            /// <summary>
            /// The primary family has nine keys under STR_PRIMARY_BATTERY_: CLOSE_TO_FULLY_CHARGED,
            /// DEEP_DISCHARGED, DISCHARGE, DISCHARGE_30M, FULLY_CHARGED, REPLACE, REQUEST_CHARGE,
            /// TEMP_EXCEEDED and UNABLE_TO_TEST_REASONS.
            /// </summary>
            public string STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED"]; }
            }

            public string STR_PRIMARY_BATTERY_DEEP_DISCHARGED
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_DEEP_DISCHARGED"]; }
            }

            public string STR_PRIMARY_BATTERY_DISCHARGE
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_DISCHARGE"]; }
            }

            public string STR_PRIMARY_BATTERY_DISCHARGE_30M
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_DISCHARGE_30M"]; }
            }

            public string STR_PRIMARY_BATTERY_FULLY_CHARGED
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_FULLY_CHARGED"]; }
            }

            public string STR_PRIMARY_BATTERY_REPLACE
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_REPLACE"]; }
            }

            public string STR_PRIMARY_BATTERY_REQUEST_CHARGE
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_REQUEST_CHARGE"]; }
            }

            public string STR_PRIMARY_BATTERY_TEMP_EXCEEDED
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_TEMP_EXCEEDED"]; }
            }

            public string STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS
            {
                get { return content[Localize.Language]["STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS"]; }
            }

            /// <summary>
            /// The secondary family repeats the primary suffixes under STR_SECONDARY_BATTERY_ and
            /// adds REMOVE, giving ten keys. The primary family has no REMOVE key.
            /// </summary>
            public string STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED"]; }
            }

            public string STR_SECONDARY_BATTERY_DEEP_DISCHARGED
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_DEEP_DISCHARGED"]; }
            }

            public string STR_SECONDARY_BATTERY_DISCHARGE
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_DISCHARGE"]; }
            }

            public string STR_SECONDARY_BATTERY_DISCHARGE_30M
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_DISCHARGE_30M"]; }
            }

            public string STR_SECONDARY_BATTERY_FULLY_CHARGED
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_FULLY_CHARGED"]; }
            }

            public string STR_SECONDARY_BATTERY_REMOVE
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_REMOVE"]; }
            }

            public string STR_SECONDARY_BATTERY_REPLACE
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_REPLACE"]; }
            }

            public string STR_SECONDARY_BATTERY_REQUEST_CHARGE
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_REQUEST_CHARGE"]; }
            }

            public string STR_SECONDARY_BATTERY_TEMP_EXCEEDED
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_TEMP_EXCEEDED"]; }
            }

            public string STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS
            {
                get { return content[Localize.Language]["STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS"]; }
            }

            /// <summary>
            /// The third family mirrors the secondary one under STR_THIRD_BATTERY_, also with ten
            /// keys including REMOVE. A suffix added to one family has no counterpart in the others
            /// unless a property and a dictionary entry are added there too.
            /// </summary>
            public string STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED"]; }
            }

            public string STR_THIRD_BATTERY_DEEP_DISCHARGED
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_DEEP_DISCHARGED"]; }
            }

            public string STR_THIRD_BATTERY_DISCHARGE
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_DISCHARGE"]; }
            }

            public string STR_THIRD_BATTERY_DISCHARGE_30M
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_DISCHARGE_30M"]; }
            }

            public string STR_THIRD_BATTERY_FULLY_CHARGED
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_FULLY_CHARGED"]; }
            }

            public string STR_THIRD_BATTERY_REMOVE
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_REMOVE"]; }
            }

            public string STR_THIRD_BATTERY_REPLACE
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_REPLACE"]; }
            }

            public string STR_THIRD_BATTERY_REQUEST_CHARGE
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_REQUEST_CHARGE"]; }
            }

            public string STR_THIRD_BATTERY_TEMP_EXCEEDED
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_TEMP_EXCEEDED"]; }
            }

            public string STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS
            {
                get { return content[Localize.Language]["STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS"]; }
            }

            /// <summary>
            /// These last two keys belong to no per-position family and are read the same way as
            /// every other getter.
            /// </summary>
            public string STR_HELP_AC_ADAPTER_CONNECT
            {
                get { return content[Localize.Language]["STR_HELP_AC_ADAPTER_CONNECT"]; }
            }

            public string STR_BUTTON_CALIBRATE_BATTERY
            {
                get { return content[Localize.Language]["STR_BUTTON_CALIBRATE_BATTERY"]; }
            }
            #region Nested type: InvariantContext

            /// <summary>
            /// Implements ILocalizeContext with fixed answers, so lookups never follow an outside
            /// language setting.
            /// </summary>
            private class InvariantContext : ILocalizeContext
            {
                public bool IsRTL
                {
                    get { return false; }
                }

                /// <summary>
                /// The getter returns "English" every time, which makes it the only outer
                /// dictionary key any getter reads.
                /// </summary>
                public string Language
                {
                    get { return "English"; }
                    // The empty setter discards every assignment, so setting Language through this
                    // context leaves lookups unchanged.
                    set { }
                }

                /// <summary>
                /// Implemented explicitly with empty accessors. Added handlers are not stored, so
                /// no subscriber is ever notified, which fits a language that cannot change.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }

                    remove { }
                }
            }

            #endregion
        }
    }
}
