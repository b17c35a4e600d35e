using System;
using System.Linq;
using System.Threading;
using Ixvevo.Bridge.Client.BusinessLogic;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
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
/// CPU Extended Stress Test diagnostic that performs a 2-minute CPU stress test.
/// Evaluates CPU behaviour under extended load across all logical processors (PASS/FAIL evaluation).
/// </summary>
public sealed class CPUExtendedStressDiagnostic : CDXBaseDiagnostic<CDXCPUExecutionDataContext>
{
    /// <summary>
    /// Identifier for the CPU Extended Stress diagnostic (GUID).
    /// </summary>
    public override Guid Id => Guid.Empty;

    /// <summary>
    /// Used only for the unexpected-exception trail in Execute.
    /// </summary>
    private readonly DevelopmentLogger log = DevelopmentLogger.getInstance();

    /// <summary>
    /// Executes the pre-flight phase of the CPU Extended Stress diagnostic.
    /// Validates CPU device information before extended stress test execution.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="item">The CPU device identifier to prepare for testing.</param>
    /// <returns>CDXResult indicating success or failure of device preparation.</returns>
    /// <exception cref="CDXMalformedHardwareIdentificationException">Thrown when CPU information is not available.</exception>
    /// <exception cref="CDXTaskCanceledException">Thrown when the operation is cancelled.</exception>
    public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
    {
        try
        {
            // Turned into CDXTaskCanceledException by the catch below, so callers never see the
            // raw OperationCanceledException.
            cancellation.ThrowIfCancellationRequested();

            // A missing name is the only device check. The logical processor count is not
            // validated here.
            if (item.Name == null)
                throw new CDXMalformedHardwareIdentificationException(Resources.MalformedCPURequest);
            // Any identifier with a name passes, whether or not it carries CPU data.
            return new CDXResult(true, Resources.OK);
        }
        catch (OperationCanceledException)
        {
            throw new CDXTaskCanceledException();
        }
    }

    /// <summary>
    /// Executes the CPU Extended Stress diagnostic with a default execution data context.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="device">The device identifier to test.</param>
    /// <returns>Execution result including status, log messages, and data context.</returns>
    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
    {
        // Supplies a fresh event context, so this overload has no progress listener of the
        // caller's attached.
        return Execute(cancellation, device, new CDXExecutionEventContext());
    }

    /// <summary>
    /// Executes the CPU Extended Stress diagnostic with event handling and default data context.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="device">The device identifier to test.</param>
    /// <param name="eHandler">Event handler for progress and completion notifications.</param>
    /// <returns>Execution result including status, log messages, and data context.</returns>
    public override ICDXExecutionResult Execute(
        CancellationToken cancellation,
        IDeviceIdentifier device,
        CDXExecutionEventContext eHandler
    )
    {
        // A fresh CPU data context is created for callers that do not pass one.
        return Execute(cancellation, device, eHandler, new CDXCPUExecutionDataContext());
    }

    /// <summary>
    /// Executes the CPU Extended Stress diagnostic with full parameter control.
    /// Performs a 2-minute CPU stress test across all logical processors of the device.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="item">The device identifier to test.</param>
    /// <param name="eHandler">Event handler for progress and completion notifications.</param>
    /// <param name="context">Execution data context.</param>
    /// <returns>Execution result including:
    /// - Test result status
    /// - Log messages with CPU data
    /// - The event of the stress task response
    /// </returns>
    /// <exception cref="CDXTaskCanceledException">Thrown when the task is canceled.</exception>
    /// <exception cref="CDXDiagnosticCouldNotCompleteException">Thrown when the diagnostic could not complete.</exception>
    /// <exception cref="CDXException">Thrown when an unexpected error occurs during test execution.</exception>
    public override ICDXExecutionResult Execute(
        CancellationToken cancellation,
        IDeviceIdentifier item,
        CDXExecutionEventContext eHandler,
        CDXCPUExecutionDataContext context)
    {
        // Every failure leaves this method as a CDX exception. Cancellation becomes
        // CDXTaskCanceledException, other non-CDX exceptions are wrapped in CDXException, and CDX
        // exceptions pass through unchanged.
        try
        {
            /*Create instances for the task*/
            var logger = new LoggerEngine(Resources.CPUDiagnostic, BusinessLogHelper.LogFileNamePath());
            CDXCore.Interfaces.IEventWriter eventWriter = new DevelopmentLogEventWriter();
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

            /*Create diagnostic */
            int logicalProcessorCount = (item as ICPUDeviceIdentifier)?.NumberOfLogicalProcessors ?? 0;  
            // 120 seconds gives the two-minute run. When the item is not an ICPUDeviceIdentifier,
            // or its count is null, a core count of 0 is passed on.
            var input = new CPUStressTestInput{coreCount = logicalProcessorCount, stressSeconds = 120};

            // Checked after the input is built but before the stress task starts, so a cancelled
            // run puts no load on the processor.
            cancellation.ThrowIfCancellationRequested();
            var taskFactory = new HPCDXTestsWrapperCPU.CPUExtendedStressTaskFactory();
            // Blocks until the asynchronous stress run finishes, about 120 seconds. Cancellation
            // inside it surfaces as OperationCanceledException.
            CPUExtendedStressDiagnosis? diagResults = new DecoupledCPUExtendedStressDiagnostic(logger, eventWriter, taskFactory).DiagnoseAsync(cancellation, progress, input).GetAwaiter().GetResult();

            // Log diagnostic response
            LogCDXResponse(diagResults);

            // A null diagnosis is reported as could-not-complete rather than as a failed test.
            if (diagResults is not null)
            {
                return GetCDXResult(diagResults, item);
            }
            throw new CDXDiagnosticCouldNotCompleteException(Resources.TaskCouldNotBeCompleted);
        }
        catch (OperationCanceledException)
        {
            // Cancellation logs are built from the CPU data of the device plus the standard
            // exception detail, so they match the layout of a completed run.
            CDXCPUData cPUData = CDXCPUData.FromCPUTaskResponse(CDXTaskCanceledException.ExceptionDetail, item);
            throw (CDXTaskCanceledException)new CDXTaskCanceledException()
                .WithLogs(cPUData.ToLogData().ToArray());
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
    /// Executes the post-flight phase of the CPU Extended Stress diagnostic.
    /// </summary>
    /// <param name="cancellation">Cancellation token for the operation.</param>
    /// <param name="item">The device identifier that was tested.</param>
    /// <returns>CDXResult indicating success of the post-execution phase.</returns>
    public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
    {
        // Always reports success; no state is kept between Execute and this phase.
        return new CDXResult(true, Resources.OK);
    }

    /// <summary>
    /// Converts a CPU Extended Stress diagnostic response into a CDXExecutionResult.
    /// This method builds the CPU log data from the first task response and determines the test result.
    /// </summary>
    /// <param name="diagResults">The diagnostic response containing test results and log information.</param>
    /// <param name="deviceItem">The device identifier for accessing CPU specifications for data extraction.</param>
    /// <returns>A CDXExecutionResult representing the pass/fail status of the extended stress test operation with detailed CPU data.</returns>
    public CDXExecutionResult GetCDXResult(CDXCore.Interfaces.IDiagnosis? diagResults, IDeviceIdentifier deviceItem)
    {
        // Repeats the null check because this method is public and can be called without Execute.
        if (diagResults is null)
        {
            throw new CDXDiagnosticCouldNotCompleteException(Resources.TaskCouldNotBeCompleted);
        }

        // Log data are built from the first response's result description combined with the
        // device's CPU details. An empty response list makes First throw.
        var logData = CDXCPUData.FromCPUTaskResponse(diagResults.TaskResponses.First().ResultDescription, deviceItem).ToLogData();

        // The first response must be a CPUExtendedStressTaskResponse to supply its event; another
        // type fails the cast, which Execute wraps in CDXException.
        return new CDXExecutionResult().DetermineTestResult(diagResults, logData, ((CPUExtendedStressTaskResponse)diagResults.TaskResponses.First()).Event);
    }
}
