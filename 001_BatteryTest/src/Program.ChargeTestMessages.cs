/*
 * Writes a fixed sequence of message keys to two logging sinks, chosen by the reason a charge test
 * could not run and by which battery the message concerns. One method switches on the help-message
 * value and then on the battery index to pick the set of keys. Each key is written as a literal
 * string with a "ShowForBattery[n]: " prefix, first to DebugPrint and then to WriteDebugLogs. Both
 * sinks get the same sequence in the same order. The method reads and changes no shared state
 * other than through those two calls, so it can be called in any order relative to the rest of the
 * class.
 */
using System.Timers;
using System.Xml.XPath;
using System.Resources;
using ClassLibraryCommon;
using OSDataCapture;
using System.Management;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;

namespace BatteryTest
{
    partial class Program
    {
        /// <summary>
        /// Returns nothing and only writes log lines. BattMsgToDisplay selects which group of keys
        /// is written and BatteryIndex selects the per-battery wording inside most groups. The keys
        /// are passed as literal text: no resource lookup happens here, so the log shows key names
        /// such as STR_BATTERY_PERFORM_STEPS rather than translated sentences. Every key string
        /// written by a case is built from the same prefix, so log readers can group lines by the
        /// bracketed index.
        /// </summary>
        private void LogChargeTestDisabledStringMessages(BAT_CHARGE_TEST_HELP_MESSAGE BattMsgToDisplay, byte BatteryIndex)
        {
            // Each case ends in break, so exactly one group of keys is logged per call. Enum
            // values with no case fall to default and log nothing, so adding a new help message
            // requires a new case here or its reason will be silently dropped from the logs.
            switch (BattMsgToDisplay)
            {
                // This is the only case with no per-battery branching: every BatteryIndex value
                // logs the same two keys, and the index appears only in the prefix. Any index from
                // 0 to 255 is accepted.
                case BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_AC_POWER_ON:
                    {
                        // The byte is converted to its decimal text by string concatenation; for
                        // BatteryIndex 1 the line reads "ShowForBattery[1]:
                        // STR_HELP_AC_ADAPTER_CONNECT".
                        DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_HELP_AC_ADAPTER_CONNECT");
                        DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        // The WriteDebugLogs calls repeat the DebugPrint lines in the same order,
                        // so each sink holds the full message as a contiguous run rather than
                        // interleaved lines.
                        WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_HELP_AC_ADAPTER_CONNECT");
                        WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        break;
                    }
                // Temperature reason: each branch logs five keys in the fixed order reason header,
                // temperature detail, perform-steps header, unplug-and-shutdown step, retest step.
                // Only the first two keys depend on the battery; the last three are shared by
                // every branch.
                case BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_CHARGE_TEMP:
                    {
                        // Index 2 selects the THIRD_ keys and index 1 the SECONDARY_ keys; the
                        // final else takes 0 and also every other byte value, so an index of 3 or
                        // more is logged with PRIMARY_ wording while still showing its real number
                        // in the prefix.
                        if (BatteryIndex == 2)
                        {
                            //3rd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            // The temperature key is the only battery-specific detail line here;
                            // the perform-steps header and both action steps are the same shared
                            // keys for every battery.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_TEMP_EXCEEDED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Same five keys in the same order as the DebugPrint block above; if a
                            // key is added or reordered in one block, the other must be changed to
                            // match or the two logs will disagree.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_TEMP_EXCEEDED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        else if (BatteryIndex == 1)
                        {
                            //2nd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Secondary battery wording for the temperature reason; apart from the
                            // first two keys this block is identical to the third-battery block.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_TEMP_EXCEEDED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Mirror of the secondary DebugPrint lines for the second sink, in
                            // matching order.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_TEMP_EXCEEDED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        else
                        {
                            //Primary Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // This branch is the fallback for index 0 and for any index other than
                            // 1 or 2, so its keys are the ones logged when an unexpected index
                            // arrives.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_TEMP_EXCEEDED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Mirror of the primary DebugPrint lines for the second sink.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_TEMP_EXCEEDED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        // Ends the temperature case; without it C# would reject the fall-through
                        // into the next case label.
                        break;
                    }
                // Full-charge reason: six keys per battery, one more than the temperature case, in
                // the order reason header, fully-charged detail, perform-steps header, discharge
                // step, retest step, replace step. The retest key sits between the two
                // battery-specific action keys, so the replace key is always the last line
                // written.
                case BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_FULL_CHARGE_STATUS:
                    {
                        // Same index rule as in the other per-battery cases: 2 is third, 1 is
                        // secondary, anything else is primary.
                        if (BatteryIndex == 2)
                        {
                            //3rd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            // The detail key names the battery; compare the close-to-full case
                            // below, which differs from this group only in this second key.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_FULLY_CHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // The discharge and replace steps are also battery-specific keys,
                            // unlike the shared perform-steps and retest keys around them.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_DISCHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            // Replace key comes after the retest key, making this group six lines
                            // long for the third battery.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_REPLACE");

                            // Second-sink copy of the six third-battery keys, in the same order.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_FULLY_CHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_DISCHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_REPLACE");
                        }
                        else if (BatteryIndex == 1)
                        {
                            //2nd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Secondary wording for the fully-charged detail; the shared keys at
                            // positions three and five stay the same across batteries.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_FULLY_CHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_DISCHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_REPLACE");

                            // Second-sink copy of the six secondary keys.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_FULLY_CHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_DISCHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_REPLACE");
                        }
                        else
                        {
                            //Primary Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Primary wording, which also applies to any index that is neither 1
                            // nor 2.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_FULLY_CHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // Discharge step for the primary battery; the action keys change with
                            // the battery while the step headers do not.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_DISCHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            // Final primary line of this group, again after the shared retest key.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_REPLACE");

                            // Second-sink copy of the six primary keys, same order.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_FULLY_CHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_DISCHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_REPLACE");
                        }
                        // Ends the full-charge case.
                        break;
                    }
                // Close-to-full reason: the same six-key layout as the full-charge case, reusing
                // its discharge, retest and replace keys; only the second key changes to the
                // CLOSE_TO_FULLY_CHARGED variant. Changing the shared action keys in one case
                // without the other will make the two reasons give different steps.
                case BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_CLOSE_FULL_CHARGE:
                    {
                        // Same three-way index split; index 2 gives third-battery keys.
                        if (BatteryIndex == 2)
                        {
                            //3rd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            // The only key that distinguishes this case from the full-charge case
                            // for the third battery.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // The same discharge key the full-charge case uses for this battery.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_DISCHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_REPLACE");

                            // Second-sink copy of the six third-battery keys.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_DISCHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_REPLACE");
                        }
                        else if (BatteryIndex == 1)
                        {
                            //2nd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Close-to-full detail for the secondary battery; the other five keys
                            // match the secondary full-charge group exactly.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_DISCHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_REPLACE");

                            // Second-sink copy of the secondary keys.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_DISCHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_REPLACE");
                        }
                        else
                        {
                            //Primary Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Primary close-to-full detail, also logged for unexpected indexes.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_DISCHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_REPLACE");

                            // Second-sink copy of the primary keys.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_DISCHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_REPLACE");
                        }

                        // Ends the close-to-full case.
                        break;
                    }
                // Adapter reason: despite the case name, the detail key logged is
                // STR_BATTERY_AC_ADAPTER_NOT_OK. Only the first key varies by battery; the detail,
                // adapter-replace and retest keys are shared, so each of the three branches
                // differs from the others by one line.
                case BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_ADAPTER_OK:
                    {
                        // Index 2 only changes the reason header here.
                        if (BatteryIndex == 2)
                        {
                            //3rd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Shared adapter detail key, the same for every battery index.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_NOT_OK");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // The action step is the shared adapter-replace key, not a
                            // battery-specific one, since the detail concerns the adapter.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_REPLACE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the five third-battery adapter lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_NOT_OK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_REPLACE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        else if (BatteryIndex == 1)
                        {
                            //2nd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Same shared adapter detail as the other branches; the preceding
                            // header is the only secondary-specific line.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_NOT_OK");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_REPLACE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the secondary adapter lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_NOT_OK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_REPLACE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        else
                        {
                            //Primary Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Primary branch, reached for index 0 and any index other than 1 or 2;
                            // it still logs the shared adapter keys.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_NOT_OK");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_REPLACE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the primary adapter lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_NOT_OK");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_AC_ADAPTER_REPLACE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        // Ends the adapter case.
                        break;
                    }
                // Deep-discharge reason: five keys per battery, in the order reason header,
                // deep-discharged detail, perform-steps header, charge-request step, retest step.
                // Here the action step asks for charging, where the full and close-to-full cases
                // ask for discharging.
                case BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_DEEP_DISHARGE:
                    {
                        // Third-battery branch for index 2.
                        if (BatteryIndex == 2)
                        {
                            //3rd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Battery-specific deep-discharged detail.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_DEEP_DISCHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // Battery-specific charge request, placed before the shared retest
                            // key.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_REQUEST_CHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the five third-battery lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_DEEP_DISCHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_REQUEST_CHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        else if (BatteryIndex == 1)
                        {
                            //2nd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Secondary deep-discharged detail; the surrounding keys follow the
                            // same order as the other branches.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_DEEP_DISCHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // Secondary charge request.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_REQUEST_CHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the secondary lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_DEEP_DISCHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_REQUEST_CHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        else
                        {
                            //Primary Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Primary deep-discharged detail, also used for unexpected indexes.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_DEEP_DISCHARGED");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // Primary charge request.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_REQUEST_CHARGE");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the primary lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_DEEP_DISCHARGED");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_REQUEST_CHARGE");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        // Ends the deep-discharge case.
                        break;
                    }
                // Health-care reason: five keys per battery; the detail key
                // STR_BATTERY_CARE_FUNCTION_HELP_1 is shared by every battery, while the header
                // and the DISCHARGE_30M step are battery-specific.
                case BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_HEALTH_CARE:
                    {
                        // Third-battery branch for index 2.
                        if (BatteryIndex == 2)
                        {
                            //3rd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Shared care-function detail, identical in all three branches.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_CARE_FUNCTION_HELP_1");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // Battery-specific discharge step, a separate key from the DISCHARGE
                            // key used by the full-charge cases.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_DISCHARGE_30M");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the five third-battery lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_CARE_FUNCTION_HELP_1");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_THIRD_BATTERY_DISCHARGE_30M");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        else if (BatteryIndex == 1)
                        {
                            //2nd Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Same shared care-function detail for the secondary battery.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_CARE_FUNCTION_HELP_1");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // Secondary DISCHARGE_30M step.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_DISCHARGE_30M");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the secondary lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_CARE_FUNCTION_HELP_1");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_SECONDARY_BATTERY_DISCHARGE_30M");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        else
                        {
                            //Primary Bateery
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            // Primary branch, including any index other than 1 or 2; the shared
                            // detail key is unchanged.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_CARE_FUNCTION_HELP_1");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            // Primary DISCHARGE_30M step.
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_DISCHARGE_30M");
                            DebugPrint("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");

                            // Second-sink copy of the primary lines.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_CARE_FUNCTION_HELP_1");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_PERFORM_STEPS");
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_PRIMARY_BATTERY_DISCHARGE_30M");
                            // Shared retest key closes the group, as in every per-battery case.
                            WriteDebugLogs("ShowForBattery[" + BatteryIndex + "]: " + "STR_BATTERY_RETEST_WITH_BATTERYCHECK");
                        }
                        // Ends the health-care case.
                        break;
                    }
                // Any help message without its own case, including values added to the enum later,
                // reaches here.
                default:
                    // Nothing is logged for these values, so neither sink records that the test
                    // was disabled.
                    break;
            }
        }
    }
}
