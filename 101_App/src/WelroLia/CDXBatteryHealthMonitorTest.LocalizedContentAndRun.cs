/*
 * Runs a battery diagnostic through the CDX interface, then writes diagnostic event-log entries
 * based on the battery readings it returns. ExecuteCDXDiagnostic creates fresh cancellation, data
 * and event contexts and runs PreFlight, Execute and PostFlight in that order. Between Execute and
 * PostFlight it hands the returned log lines to ProcessBatteryData. ProcessBatteryData fans the
 * same list out to three passes, and each pass reads fixed positions given by EnumBatteryData.
 * LocalizedContent supplies the display strings, looked up by the current language and a key that
 * matches each property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using ZALRIRA.SharedLib.Models.UserPreferencesModels;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using Newtonsoft.Json;
using ToolFrameworkPackage;
using TestResult = ToolFrameworkPackage.BoolTestResult;

namespace WelroLia
{
    public partial class CDXBatteryHealthMonitorTest : CDXToolWrapperBase
    {
        public partial class LocalizedContent
        {
            /// <summary>
            /// A new instance always starts with DefaultLocalizeContext, so every lookup uses
            /// "en-US" until Localize is replaced with another context.
            /// </summary>
            public LocalizedContent()
            {
                Localize = new DefaultLocalizeContext();
            }
            /// <summary>
            /// Each property indexes content on every read rather than caching, so a replaced
            /// Localize whose Language changes yields strings in the new language on the next read.
            /// </summary>
            public string Battery
            {
                get => content[Localize.Language]["Battery"];
            }

            public string ChargeState
            {
                get => content[Localize.Language]["ChargeState"];
            }

            public string ComponentTests
            {
                get => content[Localize.Language]["ComponentTests"];
            }

            public string Description
            {
                get => content[Localize.Language]["Description"];
            }

            public string Exiting
            {
                get => content[Localize.Language]["Exiting"];
            }

            public string Instructions
            {
                get => content[Localize.Language]["Instructions"];
            }

            public string LogicState
            {
                get => content[Localize.Language]["LogicState"];
            }

            public string NOT_AVAILABLE
            {
                get => content[Localize.Language]["NOT_AVAILABLE"];
            }

            public string OK
            {
                get => content[Localize.Language]["OK"];
            }

            public string OK_NO_AC
            {
                get => content[Localize.Language]["OK_NO_AC"];
            }

            public string Primary
            {
                get => content[Localize.Language]["Primary"];
            }

            public string Progress
            {
                get => content[Localize.Language]["Progress"];
            }

            public string Secondary
            {
                get => content[Localize.Language]["Secondary"];
            }

            public string STR_BUTTON_CANCEL
            {
                get => content[Localize.Language]["STR_BUTTON_CANCEL"];
            }

            public string TestExitTimer
            {
                get => content[Localize.Language]["TestExitTimer"];
            }

            public string TestInProgress
            {
                get => content[Localize.Language]["TestInProgress"];
            }

            public string Third
            {
                get => content[Localize.Language]["Third"];
            }

            public string ToolName
            {
                get => content[Localize.Language]["ToolName"];
            }

            public string Unknown
            {
                get => content[Localize.Language]["Unknown"];
            }
            public string Next
            {
                get => content[Localize.Language]["Next"];
            }

            public string CONNECT_AC_ADAPTER
            {
                get => content[Localize.Language]["CONNECT_AC_ADAPTER"];
            }

            public string Retest
            {
                get => content[Localize.Language]["Retest"];
            }

            public string Unplug_primary
            {
                get => content[Localize.Language]["Unplug_primary"];
            }

            public string Unplug_secondary
            {
                get => content[Localize.Language]["Unplug_secondary"];
            }

            public string Unplug_third
            {
                get => content[Localize.Language]["Unplug_third"];
            }

            public string BAD_CELL
            {
                get => content[Localize.Language]["BAD_CELL"];
            }

            public string BAD_DESIGN_VOLTAGE
            {
                get => content[Localize.Language]["BAD_DESIGN_VOLTAGE"];
            }

            public string BLOWN_FUSE
            {
                get => content[Localize.Language]["BLOWN_FUSE"];
            }

            public string CORRUPT_CAPACITY
            {
                get => content[Localize.Language]["CORRUPT_CAPACITY"];
            }

            public string NOT_CHARGING
            {
                get => content[Localize.Language]["NOT_CHARGING"];
            }

            public string TEMPERATURE_ALARM
            {
                get => content[Localize.Language]["TEMPERATURE_ALARM"];
            }

            public string TRICKLE_OVERCHARGE
            {
                get => content[Localize.Language]["TRICKLE_OVERCHARGE"];
            }

            public string VOLTAGE_OUT_OF_SPEC
            {
                get => content[Localize.Language]["VOLTAGE_OUT_OF_SPEC"];
            }
            public string LOW_VOLTAGE_DISABLE
            {
                get => content[Localize.Language]["LOW_VOLTAGE_DISABLE"];
            }

            public string STR_BATTERY_AC_ADAPTER_NOT_OK
            {
                get => content[Localize.Language]["STR_BATTERY_AC_ADAPTER_NOT_OK"];
            }

            public string STR_BATTERY_AC_ADAPTER_REPLACE
            {
                get => content[Localize.Language]["STR_BATTERY_AC_ADAPTER_REPLACE"];
            }

            public string STR_BATTERY_CARE_FUNCTION_HELP_1
            {
                get => content[Localize.Language]["STR_BATTERY_CARE_FUNCTION_HELP_1"];
            }

            public string STR_BATTERY_PERFORM_STEPS
            {
                get => content[Localize.Language]["STR_BATTERY_PERFORM_STEPS"];
            }

            public string STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY
            {
                get => content[Localize.Language]["STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY"];
            }

            public string STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD
            {
                get => content[Localize.Language]["STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD"];
            }

            public string STR_BATTERY_RETEST_WITH_BATTERYCHECK
            {
                get => content[Localize.Language]["STR_BATTERY_RETEST_WITH_BATTERYCHECK"];
            }

            public string STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN
            {
                get => content[Localize.Language]["STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN"];
            }

            public string STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED"];
            }

            public string STR_PRIMARY_BATTERY_DEEP_DISCHARGED
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_DEEP_DISCHARGED"];
            }

            public string STR_PRIMARY_BATTERY_DISCHARGE
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_DISCHARGE"];
            }

            public string STR_PRIMARY_BATTERY_DISCHARGE_30M
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_DISCHARGE_30M"];
            }

            public string STR_PRIMARY_BATTERY_FULLY_CHARGED
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_FULLY_CHARGED"];
            }

            public string STR_PRIMARY_BATTERY_REPLACE
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_REPLACE"];
            }

            public string STR_PRIMARY_BATTERY_REQUEST_CHARGE
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_REQUEST_CHARGE"];
            }

            public string STR_PRIMARY_BATTERY_TEMP_EXCEEDED
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_TEMP_EXCEEDED"];
            }

            public string STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS
            {
                get => content[Localize.Language]["STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS"];
            }

            public string STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED"];
            }

            public string STR_SECONDARY_BATTERY_DEEP_DISCHARGED
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_DEEP_DISCHARGED"];
            }

            public string STR_SECONDARY_BATTERY_DISCHARGE
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_DISCHARGE"];
            }

            public string STR_SECONDARY_BATTERY_DISCHARGE_30M
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_DISCHARGE_30M"];
            }

            public string STR_SECONDARY_BATTERY_FULLY_CHARGED
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_FULLY_CHARGED"];
            }

            public string STR_SECONDARY_BATTERY_REMOVE
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_REMOVE"];
            }

            public string STR_SECONDARY_BATTERY_REPLACE
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_REPLACE"];
            }

            public string STR_SECONDARY_BATTERY_REQUEST_CHARGE
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_REQUEST_CHARGE"];
            }

            public string STR_SECONDARY_BATTERY_TEMP_EXCEEDED
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_TEMP_EXCEEDED"];
            }

            public string STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS
            {
                get => content[Localize.Language]["STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS"];
            }

            public string STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED"];
            }

            public string STR_THIRD_BATTERY_DEEP_DISCHARGED
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_DEEP_DISCHARGED"];
            }

            public string STR_THIRD_BATTERY_DISCHARGE
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_DISCHARGE"];
            }

            public string STR_THIRD_BATTERY_DISCHARGE_30M
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_DISCHARGE_30M"];
            }

            public string STR_THIRD_BATTERY_FULLY_CHARGED
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_FULLY_CHARGED"];
            }

            public string STR_THIRD_BATTERY_REMOVE
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_REMOVE"];
            }

            public string STR_THIRD_BATTERY_REPLACE
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_REPLACE"];
            }

            public string STR_THIRD_BATTERY_REQUEST_CHARGE
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_REQUEST_CHARGE"];
            }

            public string STR_THIRD_BATTERY_TEMP_EXCEEDED
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_TEMP_EXCEEDED"];
            }

            public string STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS
            {
                get => content[Localize.Language]["STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS"];
            }
            public string STR_HELP_AC_ADAPTER_CONNECT
            {
                get => content[Localize.Language]["STR_HELP_AC_ADAPTER_CONNECT"];
            }
            public string STR_BUTTON_CALIBRATE_BATTERY
            {
                get => content[Localize.Language]["STR_BUTTON_CALIBRATE_BATTERY"];
            }
            /// <summary>
            /// A fixed context: it reports "en-US", left-to-right text, and never raises a language
            /// change.
            /// </summary>
            private class DefaultLocalizeContext : ILocalizeContext
            {
                public bool IsRTL => false;
                /// <summary>
                /// The setter discards the value, so assigning Language through this context has no
                /// effect and the getter keeps returning "en-US".
                /// </summary>
                public string Language { get => "en-US"; set { } }

                /// <summary>
                /// Handlers are neither stored nor ever invoked, so subscribers to LanguageChanged
                /// never receive a notification from this context.
                /// </summary>
                event PropertyChangedEventHandler ILocalizeContext.LanguageChanged
                {
                    add { }
                    remove { }
                }
            }
        }

        /// <summary>
        /// Runs one full diagnostic for the device whose DUID is instance and returns the framework
        /// result. A CDXException is turned into a result instead of propagating, while any other
        /// exception type passes through to the caller after the finally block.
        /// </summary>
        private async Task<ITestResult> ExecuteCDXDiagnostic(string instance)
        {
            // This call sits outside the try, so an exception here reaches neither the
            // CDXException handler nor the finally block.
            await CDXCmnData.GetInstance().SetLogSeverityFromRegistry(null);
            try
            {

                // A new source per run gives this run a token that has not been cancelled,
                // whatever happened during an earlier run.
                _cancellationToken = new CancellationTokenSource();

                _dataContext = new CDXBatteryExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();

                var deviceIdentifier = new ToolFrameworkPackage.CDXDeviceIdMapper.CDXBatteryDeviceIdentifier
                {
                    DUID = instance
                };

                // A failed PreFlight does not return early. It cancels the token, so Execute and
                // PostFlight still run but receive an already-cancelled token.
                if (!_diagnostic.PreFlight(_cancellationToken.Token, deviceIdentifier).IsSuccess)
                {
                    _cancellationToken.Cancel();
                }

                // The handler is attached before Execute so that progress updates raised while the
                // diagnostic runs reach OnUpdateProgress.
                _eventContext.ExecutionUpdates += OnUpdateProgress;

                // The flag is set on the shared CDXCmnData instance and is not reset here, so it
                // stays true after this run ends.
                CDXCmnData.GetInstance().SkipFusionVersionCheck = true;
                ICDXExecutionResult cdxExecutionResult =
                    _diagnostic.Execute(
                        _cancellationToken.Token,
                        deviceIdentifier,
                        _eventContext,
                        _dataContext);

                // ProcessBatteryData and its passes index this list by EnumBatteryData positions,
                // so Logs must contain an entry at each position they read.
                List<string> batteryData = cdxExecutionResult.Logs.ToList();

                // Processing runs before PostFlight, so PostFlight waits until all event-log
                // entries for this run have been written.
                await ProcessBatteryData(batteryData);
                _diagnostic.PostFlight(
                    _cancellationToken.Token,
                    deviceIdentifier);

                // The direct cast throws InvalidCastException unless ToBoolResult returns a
                // BoolTestResult, while the "as" leaves _resultMetadata null when MetaData is not
                // a CDXMetaData2.
                _resultMetadata = ((TestResult)cdxExecutionResult.ToBoolResult()).MetaData as CDXMetaData2;

                FrameworkContext.ConsumeCDXExecutionResult(cdxExecutionResult);
                return cdxExecutionResult.ToBoolResult();
            }
            catch (CDXException ex)
            {
                // The exception goes to the framework in the same way a normal execution result
                // does, and its converted form becomes the return value.
                FrameworkContext.ConsumeCDXException(ex);
                return ex.ToBoolResult();
            }
            finally
            {
                // The finally block disposes the run's source and leaves a fresh, uncancelled one
                // in the field, whether the run returned normally or threw.
                _cancellationToken.Dispose();
                _cancellationToken = new CancellationTokenSource();
            }
        }

        /// <summary>
        /// Runs the three passes strictly in sequence: wear analysis, battery-care checks, then the
        /// health-check failure entry.
        /// </summary>
        internal async Task ProcessBatteryData(List<string> batteryData)
        {
            // Each pass is awaited before the next starts, so log entries appear in this order. An
            // exception in one pass stops the passes after it and propagates to
            // ExecuteCDXDiagnostic.
            await AnalyzeBatteryDataAsync(batteryData);
            await ValidateBatteryDataAsync(batteryData);
            await SaveBatteryDataAsync(batteryData);
        }

        private async Task AnalyzeBatteryDataAsync(List<string> batteryData)
        {
            // Both capacities come from fixed list positions and are converted to int by GetValue.
            var designCapacity = GetValue<int>(batteryData[(int)EnumBatteryData.DesignCapacity]);
            var fullChargeCapacity = GetValue<int>(batteryData[(int)EnumBatteryData.FullChargeCapacity]);
            var healthPercent = 0;
            if (designCapacity != 0)
            {
                // The percentage uses integer division, which truncates. For example, a design
                // capacity of 5000 with a full charge of 2490 gives 249000 / 5000 = 49.8,
                // truncated to 49, so an entry is logged. A full charge of 2500 gives exactly 50,
                // so nothing is logged.
                healthPercent = fullChargeCapacity * 100 / designCapacity;
            }

            // A design capacity of 0 leaves healthPercent at 0, but the first test still excludes
            // that case, as it does negative design capacities. A negative full-charge capacity is
            // also excluded.
            if (designCapacity > 0 && fullChargeCapacity >= 0 && healthPercent < 50)
            {
                var logs = JsonConvert.SerializeObject(batteryData);
                await IxtaRixEventLogger.InformationAsync(CDXToolLogSource, (EventLoggerInstanceId)416, new object[] { CDXErrorCodeEntry, BatteryHealthBelowThreshold, logs });
            }
        }

        private async Task SaveBatteryDataAsync(List<string> batteryData)
        {
            // When BHMSupport is off, this pass does nothing, and neither the user preferences nor
            // the mitigation entry is read.
            if (BHMSupport)
            {
                // Preferences are fetched before the mitigation value is checked, so the call
                // happens even when no entry will be logged.
                var userPreferences = await _userPreferencesService.GetUserPreferencesAsync();
                var eventId = GetValue<int>(batteryData[(int)EnumBatteryData.Mitigation]);
                // Here the Mitigation entry is read as an int and compared with two EnumMitigation
                // members. ValidateBatteryDataAsync reads the same entry as a string.
                if (eventId == (int)EnumMitigation.Error_Retest || eventId == (int)EnumMitigation.UnplugACAdapter)
                {
                    var logs = JsonConvert.SerializeObject(batteryData);
                    // The entry is logged only while the user's BHM_Check preference is false. The
                    // list is serialized before this test, whether or not an entry is then
                    // written.
                    if (!userPreferences.BHM_Check)
                    {
                        await IxtaRixEventLogger.InformationAsync(CDXToolLogSource, (EventLoggerInstanceId)423, new object[] { CDXErrorCodeEntry, BatteryChargeHealthValidationFailure, logs });
                    }
                }
            }
        }

        private async Task ValidateBatteryDataAsync(List<string> batteryData)
        {
            // The volume device id is split on backslashes into segments. For example, "A\B\C"
            // yields "A", "B" and "C", and each segment is later tested on its own.
            var splitVolumeData = GetValue<string>(batteryData[(int)EnumBatteryData.VolumeDeviceId]).Split('\\');
            // Both values are read before ABO_BCF_Support is tested, so these list positions are
            // accessed even when the flag is off.
            var eventId = GetValue<string>(batteryData[(int)EnumBatteryData.Mitigation]);

            if (ABO_BCF_Support)
            {
                // A segment that equals DELL_INC or DELLINC, ignoring case and compared as a whole
                // rather than as a substring, takes precedence. When it matches, the BAD_CELL
                // branch is skipped even if the mitigation value would also match.
                if (splitVolumeData.Any(d => d.Equals(DELL_INC, StringComparison.OrdinalIgnoreCase) || d.Equals(DELLINC, StringComparison.OrdinalIgnoreCase)))
                {
                    var logs = JsonConvert.SerializeObject(batteryData);
                    await IxtaRixEventLogger.InformationAsync(CDXToolLogSource, (EventLoggerInstanceId)425, new object[] { CDXErrorCodeEntry, CDXDetails_BatteryCare, logs });
                }
                else if (eventId.Equals(BAD_CELL, StringComparison.CurrentCultureIgnoreCase))
                {
                    // This branch is reached only when no segment matched. The mitigation text is
                    // compared with BAD_CELL using the current culture and ignoring case.
                    var logs = JsonConvert.SerializeObject(batteryData);
                    await IxtaRixEventLogger.InformationAsync(CDXToolLogSource, (EventLoggerInstanceId)426, new object[] { CDXErrorCodeEntry, CDXDetails_BatteryCareBackup, logs });
                }
            }
        }
    }
}
