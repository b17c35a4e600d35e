/*
 * Runs a battery diagnostic on one device instance through a CDX diagnostic object and reports its
 * progress and outcome to the UI. Both ExecuteInstance overloads follow the same sequence:
 * PreFlight, subscribe to execution updates, raise InProgress, Execute into a battery execution
 * context, PostFlight, store the metadata, raise CompletedInstance with a battery list, then hand
 * the result to the framework context. The one-argument overload also runs a battery driver query
 * alongside the test and pauses before and after it. The two-argument overload may instead start
 * calibration from command-line text. Both share the cancellation token source, which a failed
 * preflight cancels and which is replaced after every run.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using WelroLia.ViewModels;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using IXVEVO.Vision.Utils.CDXClientInterface;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Enums;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using WelroLia.Models;
using WelroLia.Views;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;
using static ToolFrameworkPackage.CDXDeviceIdMapper;

namespace WelroLia;

public partial class CDXBatteryLogicTest : ThinCDXWrapper<CDXBatteryLogicTestView>
{
    public partial class LocalizedContent
    {
        /// <summary>
        /// Each property looks up its key in the table for Localize.Language on every read, so the
        /// text follows the current language without being cached.
        /// </summary>
        public string Battery => content[Localize.Language]["BATTERY"];
        public string ChargeState => content[Localize.Language]["STR_BATTERY_CHARGE_STATE"];
        public string ComponentTests => content[Localize.Language]["STR_BATTERY_COMPONENT_TESTS"];
        public string Description => content[Localize.Language]["STR_BATTERY_DESCRIPTION"];
        public string Exiting => content[Localize.Language]["STR_BATTERY_EXITING"];
        public string Instructions => content[Localize.Language]["STR_BATTERY_INSTRUCTIONS"];
        public string LogicState => content[Localize.Language]["STR_BATTERY_LOGIC_STATE"];
        public string NOT_AVAILABLE => content[Localize.Language]["STR_BATTERY_STATUS_NA"];
        public string OK => content[Localize.Language]["STR_BATTERY_STATUS_OK"];
        public string OK_NO_AC => content[Localize.Language]["STR_BATTERY_STATUS_OK_NO_AC"];
        public string Primary => content[Localize.Language]["STR_BATTERY_PRIMARY"];
        public string Progress => content[Localize.Language]["STR_BATTERY_PROGRESS"];
        public string Secondary => content[Localize.Language]["STR_BATTERY_SECONDARY"];
        /// <summary>
        /// The property name and its resource key differ here, so the shown text comes from
        /// STR_BATTERY_CANCEL.
        /// </summary>
        public string STR_BUTTON_CANCEL => content[Localize.Language]["STR_BATTERY_CANCEL"];
        public string TestExitTimer => content[Localize.Language]["STR_BATTERY_TEST_EXIT_TIMER"];
        public string TestInProgress => content[Localize.Language]["STR_BATTERY_TEST_IN_PROGRESS"];
        public string Third => content[Localize.Language]["STR_BATTERY_THIRD"];
        public string ToolName => content[Localize.Language]["TOOLNAME"];
        public string Unknown => content[Localize.Language]["UNKNOWN"];

        public string Next => content[Localize.Language]["STR_BATTERY_NEXT"];
        /// <summary>
        /// This key belongs to the STR_CLEAN_CHAIN group rather than the battery group, so changing
        /// it would also change what that group's text says here.
        /// </summary>
        public string CONNECT_AC_ADAPTER => content[Localize.Language]["STR_CLEAN_CHAIN_CONNECT_AC_ADAPTER"];
        public string Retest => content[Localize.Language]["STR_BATTERY_RETEST"];
        public string Unplug_primary => content[Localize.Language]["STR_BATTERY_UNPLUG_PRIMARY"];
        public string Unplug_secondary => content[Localize.Language]["STR_BATTERY_UNPLUG_SECONDARY"];
        public string Unplug_third => content[Localize.Language]["STR_BATTERY_UNPLUG_THIRD"];
        public string BAD_CELL => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_BAD_CELL"];
        public string BAD_DESIGN_VOLTAGE => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_BAD_DESIGN_VOLTAGE"];
        public string BLOWN_FUSE => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_BLOWN_FUSE"];
        public string CORRUPT_CAPACITY => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_CORRUPT_CAPACITY"];
        public string NOT_CHARGING => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_NOT_CHARGING"];
        public string TEMPERATURE_ALARM => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_TEMPERATURE_ALARM"];
        public string TRICKLE_OVERCHARGE => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_TRICKLE_OVERCHARGE"];
        public string VOLTAGE_OUT_OF_SPEC => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_VOLTAGE_OUT_OF_SPEC"];
        public string LOW_VOLTAGE_DISABLE => content[Localize.Language]["STR_BATTERY_BIOS_MAIN_BATTERY_LOW_VOLTAGE_DISABLE"];


        public string STR_BATTERY_AC_ADAPTER_NOT_OK => content[Localize.Language]["STR_BATTERY_AC_ADAPTER_NOT_OK"];
        public string STR_BATTERY_AC_ADAPTER_REPLACE => content[Localize.Language]["STR_BATTERY_AC_ADAPTER_REPLACE"];
        public string STR_BATTERY_CARE_FUNCTION_HELP_1 => content[Localize.Language]["STR_BATTERY_CARE_FUNCTION_HELP_1"];
        public string STR_BATTERY_PERFORM_STEPS => content[Localize.Language]["STR_BATTERY_PERFORM_STEPS"];
        public string STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY => content[Localize.Language]["STR_BATTERY_REMOVE_PRIMARY_INSTALL_SECONDARY"];
        public string STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD => content[Localize.Language]["STR_BATTERY_REMOVE_PRIMARY_INSTALL_THIRD"];
        public string STR_BATTERY_RETEST_WITH_BATTERYCHECK => content[Localize.Language]["STR_BATTERY_RETEST_WITH_BATTERYCHECK"];
        public string STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN => content[Localize.Language]["STR_BATTERY_UNPLUG_AC_ADAPTER_AND_SHUTDOWN"];
        public string STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED => content[Localize.Language]["STR_PRIMARY_BATTERY_CLOSE_TO_FULLY_CHARGED"];
        public string STR_PRIMARY_BATTERY_DEEP_DISCHARGED => content[Localize.Language]["STR_PRIMARY_BATTERY_DEEP_DISCHARGED"];
        public string STR_PRIMARY_BATTERY_DISCHARGE => content[Localize.Language]["STR_PRIMARY_BATTERY_DISCHARGE"];
        public string STR_PRIMARY_BATTERY_DISCHARGE_30M => content[Localize.Language]["STR_PRIMARY_BATTERY_DISCHARGE_30M"];
        public string STR_PRIMARY_BATTERY_FULLY_CHARGED => content[Localize.Language]["STR_PRIMARY_BATTERY_FULLY_CHARGED"];
        public string STR_PRIMARY_BATTERY_REPLACE => content[Localize.Language]["STR_PRIMARY_BATTERY_REPLACE"];
        public string STR_PRIMARY_BATTERY_REQUEST_CHARGE => content[Localize.Language]["STR_PRIMARY_BATTERY_REQUEST_CHARGE"];
        public string STR_PRIMARY_BATTERY_TEMP_EXCEEDED => content[Localize.Language]["STR_PRIMARY_BATTERY_TEMP_EXCEEDED"];
        public string STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS => content[Localize.Language]["STR_PRIMARY_BATTERY_UNABLE_TO_TEST_REASONS"];
        public string STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED => content[Localize.Language]["STR_SECONDARY_BATTERY_CLOSE_TO_FULLY_CHARGED"];
        public string STR_SECONDARY_BATTERY_DEEP_DISCHARGED => content[Localize.Language]["STR_SECONDARY_BATTERY_DEEP_DISCHARGED"];
        public string STR_SECONDARY_BATTERY_DISCHARGE => content[Localize.Language]["STR_SECONDARY_BATTERY_DISCHARGE"];
        public string STR_SECONDARY_BATTERY_DISCHARGE_30M => content[Localize.Language]["STR_SECONDARY_BATTERY_DISCHARGE_30M"];
        public string STR_SECONDARY_BATTERY_FULLY_CHARGED => content[Localize.Language]["STR_SECONDARY_BATTERY_FULLY_CHARGED"];
        public string STR_SECONDARY_BATTERY_REMOVE => content[Localize.Language]["STR_SECONDARY_BATTERY_REMOVE"];
        public string STR_SECONDARY_BATTERY_REPLACE => content[Localize.Language]["STR_SECONDARY_BATTERY_REPLACE"];
        public string STR_SECONDARY_BATTERY_REQUEST_CHARGE => content[Localize.Language]["STR_SECONDARY_BATTERY_REQUEST_CHARGE"];
        public string STR_SECONDARY_BATTERY_TEMP_EXCEEDED => content[Localize.Language]["STR_SECONDARY_BATTERY_TEMP_EXCEEDED"];
        public string STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS => content[Localize.Language]["STR_SECONDARY_BATTERY_UNABLE_TO_TEST_REASONS"];
        public string STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED => content[Localize.Language]["STR_THIRD_BATTERY_CLOSE_TO_FULLY_CHARGED"];
        public string STR_THIRD_BATTERY_DEEP_DISCHARGED => content[Localize.Language]["STR_THIRD_BATTERY_DEEP_DISCHARGED"];
        public string STR_THIRD_BATTERY_DISCHARGE => content[Localize.Language]["STR_THIRD_BATTERY_DISCHARGE"];
        public string STR_THIRD_BATTERY_DISCHARGE_30M => content[Localize.Language]["STR_THIRD_BATTERY_DISCHARGE_30M"];
        public string STR_THIRD_BATTERY_FULLY_CHARGED => content[Localize.Language]["STR_THIRD_BATTERY_FULLY_CHARGED"];
        public string STR_THIRD_BATTERY_REMOVE => content[Localize.Language]["STR_THIRD_BATTERY_REMOVE"];
        public string STR_THIRD_BATTERY_REPLACE => content[Localize.Language]["STR_THIRD_BATTERY_REPLACE"];
        public string STR_THIRD_BATTERY_REQUEST_CHARGE => content[Localize.Language]["STR_THIRD_BATTERY_REQUEST_CHARGE"];
        public string STR_THIRD_BATTERY_TEMP_EXCEEDED => content[Localize.Language]["STR_THIRD_BATTERY_TEMP_EXCEEDED"];
        public string STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS => content[Localize.Language]["STR_THIRD_BATTERY_UNABLE_TO_TEST_REASONS"];
        public string STR_HELP_AC_ADAPTER_CONNECT => content[Localize.Language]["STR_HELP_AC_ADAPTER_CONNECT"];
        public string STR_BUTTON_CALIBRATE_BATTERY => content[Localize.Language]["STR_BUTTON_CALIBRATE_BATTERY"];
        public string NonGenuineBattery => content[Localize.Language]["NONGENUINE_BATTERY"];
        public string NonGenuineBatteryFailure => content[Localize.Language]["NON_GENUINE_BATTERY_FAILURE"];

        public string STR_BATTERY_CALIBRATION_BUTTON_START => content[Localize.Language]["STR_BATTERY_CALIBRATION_BUTTON_START"];
        public string STR_BATTERY_CALIBRATION_DESCRIPTION_1 => content[Localize.Language]["STR_BATTERY_CALIBRATION_DESCRIPTION_1"];
        public string STR_BATTERY_CALIBRATION_DESCRIPTION_KB => content[Localize.Language]["STR_BATTERY_CALIBRATION_DESCRIPTION_KB"];
        public string STR_BATTERY_CALIBRATION_DESCRIPTION_NEXT => content[Localize.Language]["STR_BATTERY_CALIBRATION_DESCRIPTION_NEXT"];
        public string STR_BATTERY_CALIBRATION_DESCRIPTION_START => content[Localize.Language]["STR_BATTERY_CALIBRATION_DESCRIPTION_START"];
        public string STR_BATTERY_CALIBRATION_KB => content[Localize.Language]["STR_BATTERY_CALIBRATION_KB"];
        public string STR_BATTERY_CALIBRATION_TITLE => content[Localize.Language]["STR_BATTERY_CALIBRATION_TITLE"];

        /// <summary>
        /// Fixed localization context: it reports left-to-right layout and a language taken from
        /// the resource table.
        /// </summary>
        private class DefaultLocalizeContext : ILocalizeContext
        {
            public bool IsRTL => false;
            /// <summary>
            /// Fixed language; assignments are discarded.
            /// </summary>
            public string Language { get => Localization.ResourceTable.GetText29(); set { } }
            /// <summary>
            /// Add and remove do nothing, so a handler attached here is never called and nothing is
            /// kept alive by it.
            /// </summary>
            event PropertyChangedEventHandler ILocalizeContext.LanguageChanged { add { } remove { } }
        }
    }

    /// <summary>
    /// Executes the CDX-based battery logic test on the specified instance.
    /// Starts a battery driver query, runs preflight, pauses for the user, executes the diagnostic,
    /// reports progress and results through events and records the driver information.
    /// </summary>
    /// <param name="instance">Target device instance identifier.</param>
    /// <returns>Result of the CDX battery logic test execution, with CDX metadata and diagnostics consumed.</returns>
    protected async Task<ITestResult> ExecuteInstance(string instance)
    {
        // The query starts before the test and runs alongside it. Its task is awaited only in
        // FinalizeDriverInfoAsync on the success path.
        Task<List<(string DeviceName, string InstalledVersion)>> driverInfoTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.BATTERY);
        try
        {
            // The instance string becomes the DUID. The same identifier object is passed to
            // PreFlight, Execute and PostFlight.
            CDXBatteryDeviceIdentifier deviceIdentifier = new()
            {
                DUID = instance,
            };
            // A failed preflight does not return early. It cancels the shared token, and the run
            // goes on with that token passed to Execute and PostFlight.
            if (_diagnostic.PreFlight(_cts.Token, deviceIdentifier).IsSuccess == false)
                _cts.Cancel();

            // The pause comes before any UI event is raised, so the InProgress notice follows it.
            await PauseExecution();// Pause the thread

            CDXExecutionEventContext cdxExecutionEvent = new();
            // The handler is attached before Execute so that updates raised during execution reach
            // OnCdxUpdate.
            cdxExecutionEvent.ExecutionUpdates += OnCdxUpdate;
            BatteryLogicTestEvent?.Invoke(
                this,
                new BatteryLogicTestEventArgs(UIEvent.InProgress, null, CanRunCalibration)
            );
            // Execute fills this context. BuildBatteryInfoList later reads the battery list from
            // it.
            CDXBatteryExecutionDataContext exeCtx = new();
            CDXCmnData cmn = CDXCmnData.GetInstance();
            // The flag is set on the object returned by GetInstance before Execute, which is the
            // call that runs after it.
            cmn.SkipFusionVersionCheck = true;
            ICDXExecutionResult executionResult = _diagnostic.Execute(_cts.Token, deviceIdentifier, cdxExecutionEvent, exeCtx);

            // The PostFlight result is not checked. It runs whether or not Execute succeeded or
            // the token was cancelled.
            _diagnostic.PostFlight(_cts.Token, deviceIdentifier);

            // The 'as' cast leaves _resultMetadata null when the metadata is not a CDXMetaData2.
            _resultMetadata = executionResult.ToBoolResult().MetaData as CDXMetaData2;

            BatteryLogicTestEvent?.Invoke(this, new BatteryLogicTestEventArgs(UIEvent.CompletedInstance, BuildBatteryInfoList(exeCtx), CanRunCalibration));


            // A cancelled run, including one whose preflight failed, skips the second pause and
            // goes straight to consuming the result.
            if (!_cts.IsCancellationRequested)
                await PauseExecution();

            // The result is consumed before the driver information is finalized, so a failure in
            // finalizing still leaves the result recorded.
            FrameworkContext.ConsumeCDXExecutionResult(executionResult);

            await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverInfoTask, DriverCategory.BATTERY);
            return executionResult.ToBoolResult();
        }
        catch (CDXException ex)
        {
            // Each error is logged twice: first the short message, then the verbose form.
            TextLogging.Error(Properties.Resources.STR_EXECEPTION_USER_MESSAGE_CDX + ex.Message);
            TextLogging.Error(Properties.Resources.STR_EXECEPTION_USER_MESSAGE_CDX + ex.ToVerbose());
            FrameworkContext.ConsumeCDXException(ex);
            // A CDX failure is returned as a result rather than thrown, so callers see it the same
            // way as a failed test.
            return ex.ToBoolResult();
        }
        catch (Exception exception)
        {
            TextLogging.Error(Properties.Resources.STR_EXECEPTION_USER_MESSAGE_UNKNOWN + exception.Message);
            TextLogging.Error(Properties.Resources.STR_EXECEPTION_USER_MESSAGE_UNKNOWN + exception.StackTrace);
            // Any other exception is logged and then rethrown unchanged. The finally block still
            // runs.
            throw;
        }
        finally
        {
            // On every exit path, including a rethrow, the used and possibly cancelled source is
            // disposed and replaced, so the next call starts with a token that is not cancelled.
            _cts.Dispose();
            _cts = new CancellationTokenSource();
        }
    }

    /// <summary>
    /// Runs the battery logic test with command-line options.
    /// Parses CLI switches, optionally triggers calibration if requested, then executes the instance test.
    /// Consumes CDX results and exceptions into the framework context.
    /// </summary>
    /// <param name="commandLineArgs">Space-delimited command-line arguments; a calibration switch naming the battery starts calibration.</param>
    /// <param name="instance">Target device instance identifier.</param>
    /// <returns>Result of executing the instance-specific battery logic test.</returns>
    protected async Task<ITestResult> ExecuteInstance(string commandLineArgs, string instance)
    {

        // With null arguments the calibration check is skipped and the test runs directly.
        if (commandLineArgs != null)
        {
            // Split is on single spaces only. The match below needs one token to hold both words,
            // case-insensitively. For example, "-run BatteryCalibration" lowers to
            // "batterycalibration", which holds both words, so calibration starts. "calibration
            // battery" gives two tokens, each holding only one word, so it does not.
            List<string> args = commandLineArgs.Split(' ').ToList();
            //Check for calibration and run if instructed.
            if (CanRunCalibration && args.Where(c => c.ToLower().Contains("calibration")).Any(c => c.ToLower().Contains("battery")))
            {
                // This call sits before the try block, so anything it throws is not logged by
                // these handlers and _cts is not replaced.
                RunCalibration();
            }
        }
        // This is the same sequence as the one-argument overload, but without the driver query and
        // without either pause.
        try
        {
            CDXBatteryDeviceIdentifier cdxDevice = new()
            {
                DUID = instance,
            };
            // As in the other overload, a failed preflight only cancels the token, and execution
            // continues.
            if (_diagnostic.PreFlight(_cts.Token, cdxDevice).IsSuccess == false)
                _cts.Cancel();

            CDXExecutionEventContext cdxExecutionEvent = new();
            cdxExecutionEvent.ExecutionUpdates += OnCdxUpdate;
            BatteryLogicTestEvent?.Invoke(
                this,
                new BatteryLogicTestEventArgs(UIEvent.InProgress, null, CanRunCalibration)
            );
            CDXBatteryExecutionDataContext exeCtx = new();
            CDXCmnData cmn = CDXCmnData.GetInstance();
            cmn.SkipFusionVersionCheck = true;
            ICDXExecutionResult result = _diagnostic.Execute(_cts.Token, cdxDevice, cdxExecutionEvent, exeCtx);

            _diagnostic.PostFlight(_cts.Token, cdxDevice);

            // The metadata is read through ToBoolResult, and the value is null when it is not a
            // CDXMetaData2.
            _resultMetadata = result.ToBoolResult().MetaData as CDXMetaData2;

            BatteryLogicTestEvent?.Invoke(this, new BatteryLogicTestEventArgs(UIEvent.CompletedInstance, BuildBatteryInfoList(exeCtx), CanRunCalibration));

            // Unlike the other overload, nothing is awaited between the completion event and
            // consuming the result.
            FrameworkContext.ConsumeCDXExecutionResult(result);

            return result.ToBoolResult();
        }
        catch (CDXException ex)
        {
            TextLogging.Error(Properties.Resources.STR_EXECEPTION_USER_MESSAGE_CDX + ex.Message);
            TextLogging.Error(Properties.Resources.STR_EXECEPTION_USER_MESSAGE_CDX + ex.ToVerbose());
            FrameworkContext.ConsumeCDXException(ex);
            // The CDX exception is consumed into the framework context and returned as a failed
            // result instead of propagating.
            return ex.ToBoolResult();
        }
        catch (Exception exception)
        {
            TextLogging.Error(Properties.Resources.STR_EXECEPTION_USER_MESSAGE_UNKNOWN + exception.Message);
            TextLogging.Error(Properties.Resources.STR_EXECEPTION_USER_MESSAGE_UNKNOWN + exception.StackTrace);
            throw;
        }
        finally
        {
            // Replacing the source here resets the cancellation state for the next run on all exit
            // paths.
            _cts.Dispose();
            _cts = new CancellationTokenSource();
        }
    }

}
