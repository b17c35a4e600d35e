/*
 * Runs a battery health diagnostic, records the battery readings in the shared execution context,
 * and returns a CDX execution result. The shorter Execute overloads add a new event context and a
 * new battery data context, then delegate to the full overload. The full overload builds the
 * battery business-logic diagnostic on WMI battery information and blocks on its asynchronous run.
 * A non-null diagnosis is written into context.SharedData before GetCDXResult converts it.
 * Cancellation and failures are noted in a shared development log and then mapped to CDX
 * exceptions.
 */
#nullable enable
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;

public sealed class BatteryDiagnostic : CDXBaseDiagnostic<CDXBatteryExecutionDataContext>
{
    public override Guid Id => Guid.Empty;
    /// <summary>
    /// Taken from getInstance, so every instance of this class writes to the same development
    /// logger.
    /// </summary>
    private readonly DevelopmentLogger log = DevelopmentLogger.getInstance();

    public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
    {
        // A cancelled token is logged as three entries before PreFlight throws.
        if (cancellation.IsCancellationRequested)
        {
            log.Log(ExceptionMessages.TaskCanceledExceptionCaught);
            log.Log(nameof(ExecutionPhase.PreFlight));
            log.Log(ExceptionMessages.OperationCanceled);
            throw new CDXTaskCanceledException();
        }

        return new CDXResult(true);
    }

    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
    {
        return Execute(cancellation, device, new CDXExecutionEventContext());
    }

    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device,
        CDXExecutionEventContext eHandler)
    {
        return Execute(cancellation, device, eHandler, new CDXBatteryExecutionDataContext());
    }

    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item,
        CDXExecutionEventContext? eHandler, CDXBatteryExecutionDataContext context)
    {
        try
        {
            // A new logger is created per run and writes to the battery log path.
            ILogger? _logger = new LoggerEngine(LogPath.batteryLogPath, LogHelper.LogFileNamePath(), LogFileSize.High);
            IEventWriter eveWriter = new CDXBatteryEventWriter();

            // Get battery parameter and create an instance of BatteryTest for health & threshold battery test and analysis

            IBattSystemInformation battSystemInfo = new HPQWMIBattSystemInformation(0);

            // The full namespace is needed because this class is itself named BatteryDiagnostic,
            // and the short name would resolve to this class.
            var battTest = new Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics.BatteryDiagnostic(eveWriter, _logger, battSystemInfo);
            _ = new BatteryTest(battSystemInfo);

            // Unlike the firmware tests, progress is only forwarded to the optional handler and is
            // not logged.
            var progress = new ProgressEventSource<int>(percent =>
            {
                eHandler?.Invoke(this, new CDXUpdateEventArgs(percent, GeneralMessage.Testing));
            }, cancellationToken: cancellation);

            // Throw cancellation exception  
            cancellation.ThrowIfCancellationRequested();

            // Perform or execute the diagnostic  
            var diagResults = battTest.DiagnoseAsync(cancellation, progress, null).GetAwaiter().GetResult();

            // Logged before the null check, so a missing diagnosis is recorded too.
            LogCDXResponse(diagResults);

            // The first task response must be a BatteryTestResponse; its data updates the caller's
            // context before the result is built, so a caller holding the context sees the
            // readings even if building the result then fails.
            if (diagResults != null)
            {
                // Update battery execution context after the diagnostic has done  
                context.SharedData.Update(CDXBatteryData.FromBatteryTestResponse(((BatteryTestResponse)diagResults.TaskResponses.First())!));

                // GetCDXResult reads that same first response again to build the log data and the
                // event.
                return GetCDXResult(diagResults);
            }

            throw new CDXDiagnosticCouldNotCompleteException(ErrorMessages.InvalidDiagnosticResults);
        }
        catch (OperationCanceledException)
        {
            // The cancellation exception carries only the plain cancellation detail, with no
            // battery data attached.
            throw (CDXTaskCanceledException)new CDXTaskCanceledException().WithLogs(CDXTaskCanceledException.ExceptionDetail)!;
        }
        catch (Exception ex) when (ex is not CDXException)
        {
            // Any non-CDX failure writes a header pair, the message and, when present, the stack
            // trace to the development log, then is wrapped in CDXException.
            log.Log(ExceptionMessages.TaskCanceledExceptionCaught);
            log.Log(nameof(ExecutionPhase.PreFlight));
            log.Log(ex.Message);

            if (ex.StackTrace != null)
            {
                log.Log(ex.StackTrace);
            }

            throw new CDXException(ErrorMessages.DiagnosticFailure, ex);
        }

    }

    public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
    {
        return new CDXResult(true);
    }

    /// <summary>
    /// Expects a non-empty TaskResponses list whose first element is a BatteryTestResponse; a null
    /// diagnosis ends in CDXDiagnosticCouldNotCompleteException.
    /// </summary>
    public CDXExecutionResult GetCDXResult(BatteryDiagnosis? diagResults)
    {
        if (diagResults == null) throw new CDXDiagnosticCouldNotCompleteException(ErrorMessages.InvalidDiagnosticResults);

        var taskResponseData = CDXBatteryData.FromBatteryTestResponse(
            (BatteryTestResponse)diagResults.TaskResponses.First()).ToLogData();
        // Determine the result of the test based on the diagnosis and task response data  
        var result = new CDXExecutionResult().DetermineTestResult(diagResults, taskResponseData,
            ((BatteryTestResponse)diagResults.TaskResponses.First()).Event);
        return result;
    }
}
