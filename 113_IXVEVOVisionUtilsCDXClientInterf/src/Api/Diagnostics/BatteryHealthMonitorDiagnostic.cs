using System;
using System.Linq;
using System.Threading;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Properties;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using BusinessLogHelper = Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business.LogHelper;
using LogLevel = IXVEVO.Vision.Utils.Logging.LogLevel;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;

/// <summary>
/// Battery health monitoring diagnostic that evaluates the battery and reports its data.
/// Checks battery status through the battery system information provider and records
/// the battery data from the test response in the shared execution data.
/// </summary>
public sealed class BatteryHealthMonitorDiagnostic : CDXBaseDiagnostic<CDXBatteryExecutionDataContext>
{
    /// <summary>
    /// Identifier for the Battery Health Monitor diagnostic (GUID).
    /// </summary>
    public override Guid Id => Guid.Empty;

    /// <summary>
    /// One logger instance per diagnostic, used only for the unexpected-exception trail in Execute
    /// and the cancellation trail in PreFlight.
    /// </summary>
    private readonly DevelopmentLogger log = DevelopmentLogger.getInstance();

    /// <summary>
    /// Executes the pre-flight phase of the Battery Health Monitor diagnostic.
    /// Performs basic cancellation validation before battery health monitoring execution.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="item">Device identifier (not actively used in battery health monitoring diagnostics).</param>
    /// <returns>CDXResult indicating success for the operation.</returns>
    /// <exception cref="CDXTaskCanceledException">Thrown when the operation is cancelled.</exception>
    public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
    {
        // Checked before any work starts, so a cancelled run never reaches Execute. The three log
        // lines record where the run stopped before the exception leaves.
        if (cancellation.IsCancellationRequested)
        {
            log.Log(Resources.CanceledInPrefligt);
            log.Log(Resources.METHOD_CALL_LOG_MSG);
            log.Log(Resources.Canceling);
            // Thrown directly instead of through the token, so callers see the CDX cancellation
            // type and not OperationCanceledException.
            throw new CDXTaskCanceledException();
        }
        // When not cancelled this always succeeds; the device identifier is not examined.
        return new CDXResult(true, Resources.OK);
    }

    /// <summary>
    /// Executes the Battery Health Monitor diagnostic with a default execution data context.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="device">The device to test.</param>
    /// <returns>Execution result including status, log messages, and data context.</returns>
    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
    {
        // Supplies a fresh event context, so this overload has no progress listener of the
        // caller's attached.
        return Execute(cancellation, device, new CDXExecutionEventContext());
    }

    /// <summary>
    /// Executes the Battery Health Monitor diagnostic with event handling and default data context.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="device">The device to test.</param>
    /// <param name="eHandler">Event handler for progress and completion notifications.</param>
    /// <returns>Execution result including status, log messages, and data context.</returns>
    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler)
    {
        // A fresh battery data context is created here, so the battery data stored during the run
        // is not returned to the caller of this overload.
        return Execute(cancellation, device, eHandler, new CDXBatteryExecutionDataContext());
    }

    /// <summary>
    /// Executes the Battery Health Monitor diagnostic with full parameter control.
    /// Runs the battery health monitor, stores the resulting battery data in the shared
    /// context data and converts the diagnosis into an execution result.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="item">The device to test.</param>
    /// <param name="eHandler">Event handler for progress and completion notifications.</param>
    /// <param name="context">Execution data context receiving the battery data.</param>
    /// <returns>Execution result including:
    /// - Test result status
    /// - Log messages with battery information
    /// - The event of the battery test response
    /// </returns>
    /// <exception cref="CDXTaskCanceledException">Thrown when the task is canceled.</exception>
    /// <exception cref="CDXDiagnosticCouldNotCompleteException">Thrown when battery monitoring cannot complete.</exception>
    /// <exception cref="CDXException">Thrown when an unexpected error occurs during battery monitoring.</exception>
    public override ICDXExecutionResult Execute(
        CancellationToken cancellation,
        IDeviceIdentifier item,
        CDXExecutionEventContext eHandler,
        CDXBatteryExecutionDataContext context)
    {
        // Every failure leaves this method as a CDX exception. Cancellation becomes
        // CDXTaskCanceledException, other non-CDX exceptions are wrapped in CDXException, and CDX
        // exceptions pass through unchanged.
        try
        {
            /*Create instances for the task*/
            var logger = new LoggerEngine(Resources.BatteryDiagnostic, BusinessLogHelper.LogFileNamePath());
            // The same system information instance goes to both the monitor and the battery test,
            // so both read battery status from one source.
            IBattSystemInformation batterySystemInfor = new HPQWMIBattSystemInformation();
            var batteryHealthMonitor = new BatteryHealthMonitor((CDXCore.Interfaces.IEventWriter)new DevelopmentLogEventWriter(), logger, batterySystemInfor);

            /*Create instances for the diagnostic */
            var BatteryTest = new BatteryTest(batterySystemInfor, true);

            // Each reported percentage is forwarded to the event handler as a double. With a null
            // handler the updates are dropped.
            var progress = new ProgressEventSource<int>(
                percentage =>
                {
                    eHandler?.Invoke(
                        this,
                        new CDXUpdateEventArgs(
                            (double)percentage,
                            Resources.TestRunning,
                            default
                        )
                    );
                },
                cancellation
            );
            // Checked before the monitor starts, so an already cancelled run does no hardware
            // work.
            cancellation.ThrowIfCancellationRequested();
            // Blocks until the asynchronous diagnosis finishes, because Execute is synchronous.
            // Cancellation inside it surfaces as OperationCanceledException and is handled below.
            BatteryHealthMonitorDiagnosis? diagResults = batteryHealthMonitor.DiagnoseAsync(cancellation, progress, null).GetAwaiter().GetResult();

            // Log diagnostic response
            LogCDXResponse(diagResults);

            // A null diagnosis means the monitor produced no result. That is reported as
            // could-not-complete rather than as a failed test.
            if (diagResults is not null)
            {
                // Update context with battery data from diagnostic response
                var batteryTestResponse = (BatteryTestResponse)diagResults.TaskResponses.First();
                var batteryData = CDXBatteryData.FromBatteryTestResponse(batteryTestResponse);
                // Stored before the result is built, so the context holds the battery data even if
                // building the result throws afterwards.
                context.SharedData.Update(batteryData);

                // GetCDXResult reads and converts the first response again to build the log data.
                return GetCDXResult(diagResults);
            }
            throw new CDXDiagnosticCouldNotCompleteException(Resources.TaskCouldNotBeCompleted);
        }
        catch (OperationCanceledException)
        {
            // The standard exception detail is attached as logs, so callers receive log text on
            // the cancellation path as well.
            throw (CDXTaskCanceledException)new CDXTaskCanceledException()
                .WithLogs(CDXTaskCanceledException.ExceptionDetail);
        }
        catch (Exception ex) when (ex is not CDXException)
        {
            // Reached only for non-CDX exceptions. The message is logged first, then the stack
            // trace when one exists.
            log.Log(Resources.UnexpectedException);
            log.Log(Resources.METHOD_CALL_LOG_MSG);
            log.Log(ex.Message);
            if (ex.StackTrace is not null)
            {
                log.Log(ex.StackTrace);
            }

            // The original exception is kept as the inner exception.
            throw new CDXException(Resources.RunFailed, ex);
        }
    }

    /// <summary>
    /// Executes the post-flight phase of the Battery Health Monitor diagnostic.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="item">Device identifier (not actively used in battery health monitoring diagnostics).</param>
    /// <returns>CDXResult indicating success for the operation.</returns>
    public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
    {
        // Always reports success; no state is kept between Execute and this phase.
        return new CDXResult(true, Resources.OK);
    }

    /// <summary>
    /// Converts battery health monitor diagnostic response into a CDXExecutionResult.
    /// </summary>
    /// <param name="diagResults">Battery health monitoring response from the underlying service.</param>
    /// <returns>Execution result containing aggregated status and diagnostic data.</returns>
    public CDXExecutionResult GetCDXResult(BatteryHealthMonitorDiagnosis? diagResults)
    {
        // Repeats the null check because this method is public and can be called without Execute.
        if (diagResults is null)
        {
            throw new CDXDiagnosticCouldNotCompleteException(Resources.TaskCouldNotBeCompleted);
        }

        // Only the first task response is read, and it must be a BatteryTestResponse. An empty
        // list makes First throw and another type fails the cast; inside Execute both end up
        // wrapped in CDXException.
        var batteryTestResponse = (BatteryTestResponse)diagResults.TaskResponses.First();
        var result = CDXBatteryData.FromBatteryTestResponse(batteryTestResponse);

        var logData = result.ToLogData();
        // The outcome comes from the diagnosis, with the battery log data and the response's event
        // passed alongside.
        return new CDXExecutionResult().DetermineTestResult(diagResults, logData, batteryTestResponse.Event);
    }
}
