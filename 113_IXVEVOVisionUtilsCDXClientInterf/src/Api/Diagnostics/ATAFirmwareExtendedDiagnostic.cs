/*
 * Runs the extended ATA firmware drive self-test (DST) on one device and turns its diagnosis into
 * a CDX execution result. The two shorter Execute overloads supply a new event context and a new
 * storage data context, then pass control to the full overload. The full overload sends progress
 * to the caller and to the firmware log, blocks on DecoupledATAFirmwareDSTDiagnostic, and hands
 * any non-null diagnosis to GetCDXResult. Cancellation becomes CDXTaskCanceledException, other
 * non-CDX exceptions are wrapped in CDXException, and CDX exceptions pass through unchanged.
 */
#nullable enable
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using HPCDXTestsWrapperHDD;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;

public class ATAFirmwareExtendedDiagnostic : CDXBaseDiagnostic<CDXStorageExecutionDataContext>
{
    /// <summary>
    /// Only its CancellationPending flag is used here: it is cleared at the start of each run and
    /// set by the cancellation watcher.
    /// </summary>
    private readonly ATAFirmwareExTestDiagnostic diag = new();
    public override Guid Id => Guid.Empty;

    public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
    {
        // A token that is already cancelled fails PreFlight at once; otherwise PreFlight succeeds
        // without touching the device.
        if (cancellation.IsCancellationRequested) throw new CDXTaskCanceledException();

        return new CDXResult(true);
    }

    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
    {
        return Execute(cancellation, device, new CDXExecutionEventContext());
    }

    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device,
        CDXExecutionEventContext eHandler)
    {
        return Execute(cancellation, device, eHandler, new CDXStorageExecutionDataContext());
    }

    public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item,
        CDXExecutionEventContext eHandler, CDXStorageExecutionDataContext context)
    {
        try
        {
            ILogger? _logger = new LoggerEngine(LogPath.firmwareProgLogPath, LogHelper.LogFileNamePath(), LogFileSize.High);
            IEventWriter eveWriter = new CDXBatteryEventWriter();

            // Cleared so that a flag set during an earlier run on this same instance does not
            // carry over.
            diag.CancellationPending = false;
            // Each reported percentage goes both to the optional handler and to the log; a report
            // of 40 gives a Testing update of 40 and a log line ending "40%".
            var progress = new ProgressEventSource<int>(percent =>
           {
               eHandler?.Invoke(this,
                   new CDXUpdateEventArgs(percent, GeneralMessage.Testing));
               _logger.Normal(
                   LogFile.Firmware,
                   $"ATA Firmware DST Test {percent}%",
                   0d);
           },
           cancellationToken: cancellation);

            // Throw cancellation exception  
            cancellation.ThrowIfCancellationRequested();

            // Runs only after the early cancellation check above; a cancellation during the test
            // then raises the diag flag.
            CancellationWatcher.WatchToken(cancellation, () => { diag.CancellationPending = true; });

            // Convert Device Identifier into device  
            IList<IDevice> devices = item.ToOneLongListDevice();

            // Create input data for the diagnostic  
            DSTTestInput input = new()
            {
                TestMode = TestType.ExtendedDstTest
            };
            // The factory and the ExtendedDstTest input go to the diagnostic, which
            // GetAwaiter().GetResult() waits for synchronously, so this thread blocks and
            // exceptions come out unwrapped rather than as AggregateException.
            var factory = new DSTTaskFactory();
            // Perform or execute the diagnostic  
            var diagResults = new DecoupledATAFirmwareDSTDiagnostic(_logger, eveWriter, factory, devices).DiagnoseAsync(cancellation, progress, input).GetAwaiter().GetResult();

            // Runs before the null check, so a null diagnosis is logged as well.
            LogCDXResponse(diagResults);

            if (diagResults != null) return GetCDXResult(diagResults, item);

            // This is a CDXException, so the generic catch below lets it through unwrapped.
            throw new CDXDiagnosticCouldNotCompleteException(ErrorMessages.InvalidDiagnosticResults);
        }
        catch (OperationCanceledException)
        {
            // The null third argument means the log data carries only the cancellation detail and
            // the device.
            var errorContext =
                CDXStorageData.FromStorageTaskResponse(CDXTaskCanceledException.ExceptionDetail, item, null);
            throw (CDXTaskCanceledException)new CDXTaskCanceledException().WithLogs(errorContext.ToLogData().ToArray())!;
        }
        catch (Exception ex) when (ex is not CDXException)
        {
            // The exception filter leaves CDX exceptions, including the cancellation exception
            // thrown above, to propagate as they are.
            throw new CDXException(ErrorMessages.DiagnosticFailure, ex);
        }
    }

    public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
    {
        return new CDXResult(true);
    }

    public CDXExecutionResult GetCDXResult(IDiagnosis? diagResults, IDeviceIdentifier deviceItem)
    {
        if (diagResults == null) throw new CDXDiagnosticCouldNotCompleteException(ErrorMessages.InvalidDiagnosticResults);

        // Only the first task response is read; an empty TaskResponses makes First() throw, which
        // Execute then wraps in CDXException.
        var taskResponseData = CDXStorageData.FromStorageTaskResponse(
                diagResults.TaskResponses.First().ResultDescription, deviceItem)
            .ToLogData();

        // Determine the result of the test based on the diagnosis and task response data  
        var result = new CDXExecutionResult().DetermineTestResult(diagResults, taskResponseData,
          ((DSTTaskResponse)diagResults.TaskResponses.First()).Event);
        // The first response must be a DSTTaskResponse, because its Event is passed in with the
        // diagnosis to decide the final result.
        return result;
    }

}
