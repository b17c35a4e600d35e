/*
 * Runs a 60-second NPU stress test as a CDX diagnostic. PreFlight requires a device ID. The two
 * shorter Execute overloads fill in default contexts and call the full overload. That overload
 * picks a task factory from the first device's manufacturer, runs the decoupled stress diagnostic
 * synchronously while forwarding progress to the event handler, and turns the first task response
 * into a CDX execution result. Cancellation surfaces as CDXTaskCanceledException, and any
 * exception that is not a CDXException is logged and wrapped in a CDXException.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using HPCDXTestsWrapperNPU;
using HPCDXTestsWrapperNPU.Managed;
using System;
using System.IO;
using System.Linq;
using IXVEVO.Vision.Utils.Logging;
using System.Threading;

#nullable enable

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    /// <summary>
    /// Diagnostic for NPU Stress Test.
    /// </summary>
    public sealed class NPUStressDiagnostic : CDXBaseDiagnostic<CDXCPUExecutionDataContext>
    {
        private readonly DevelopmentLogger log = DevelopmentLogger.getInstance();
        public override Guid Id => Guid.Empty;

        /// <summary>
        /// Only OperationCanceledException is translated here, so the malformed-identification
        /// exception for a missing DeviceID reaches the caller unchanged.
        /// </summary>
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            try
            {
                cancellation.ThrowIfCancellationRequested();
                //NPU Task partially requires HardwareInfo (PNPDeviceID) to perform operation
                if (item.DeviceID == null)
                {
                    throw new CDXMalformedHardwareIdentificationException(Resource_Strings.N);
                }
                return new CDXResult(true, Resource_Strings.B);
            }
            catch (OperationCanceledException)
            {
                throw new CDXTaskCanceledException();
            }
        }

        /// <summary>
        /// Supplies a fresh event context so callers without a handler still get the full execution
        /// path.
        /// </summary>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
        {
            return Execute(cancellation, device, new CDXExecutionEventContext());
        }

        /// <summary>
        /// Supplies a fresh CPU data context and defers all work to the four-argument overload.
        /// </summary>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler)
        {
            return Execute(cancellation, device, eHandler, new CDXCPUExecutionDataContext());
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item, CDXExecutionEventContext eHandler, CDXCPUExecutionDataContext context)
        {
            try
            {
                ILogger logger = new LoggerEngine(Resource_Strings.A, LogHelper.LogFileNamePath(), 0);
                IEventWriter writer = new Writer();
                // Each reported percentage is forwarded as an update event, and the
                // null-conditional invoke silently drops updates when no handler was given.
                IProgress<int> progress = new ProgressEventSource<int>(percentage =>
                {
                    CDXUpdateEventArgs args = new CDXUpdateEventArgs(percentage, Resource_Strings.C, null);
                    eHandler?.Invoke(this, args);
                }, cancellation);

                // The cast throws InvalidCastException for any other identifier type, and the
                // general catch below wraps that into a CDXException.
                var listOfDevices = ((INPUDeviceIdentifier)item).ToOneLongListDevice();

                var programFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                string dependencyPath = Path.Combine(programFilesFolder, Resource_Strings.D, Resource_Strings.E, Resource_Strings.F, Resource_Strings.G);

                NPUStressTestInput input = new NPUStressTestInput
                {
                    DurationInSeconds = 60,
                    DependencyPath = dependencyPath
                };
                // Checked after setup but before a factory is chosen, so a cancellation requested
                // during setup skips the test.
                cancellation.ThrowIfCancellationRequested();

                // A null device list or an empty one falls back to Resource_Strings.R, which then
                // goes through the same manufacturer switch.
                string manufacturer = listOfDevices?.FirstOrDefault()?.Manufacturer.ToLowerInvariant() ?? Resource_Strings.R;
                // The lowercased manufacturer selects one of four factories, and any other value
                // stops the run before the diagnostic is built.
                INPUTaskFactory factory = manufacturer switch
                {
                    Resource_Strings.I => new NPUTaskFactory(),
                    Resource_Strings.J => new ManagedAMDNPUTaskFactory(),
                    Resource_Strings.K => new ManagedQNNNPUTaskFactory(),
                    Resource_Strings.L => new ManagedNvidiaNPUTaskFactory(),
                    _ => throw new CDXDiagnosticCouldNotCompleteException(Resource_Strings.M),
                };

                // GetAwaiter().GetResult() blocks the caller until the async diagnosis finishes
                // and rethrows its exception directly rather than as an AggregateException.
                NPUStressDiagnosis diagResults = new DecoupledNPUStressDiagnostic(logger, writer, factory, listOfDevices).DiagnoseAsync(cancellation, progress,input).GetAwaiter().GetResult();
                // The response is logged before the null check, so a null result is still
                // recorded.
                LogCDXResponse(diagResults);

                if (diagResults == null)
                {
                    throw new CDXDiagnosticCouldNotCompleteException(Resource_Strings.O);
                }
                return GetCDXResult(diagResults, item);
            }
            catch (OperationCanceledException)
            {
                // On cancellation, the cancel detail is packed as CPU log data for this device and
                // attached to the thrown exception.
                CDXCPUData cdxCpuData = CDXCPUData.FromCPUTaskResponse(CDXTaskCanceledException.ExceptionDetail, item);
                throw new CDXTaskCanceledException().WithLogs(cdxCpuData.ToLogData().ToArray());
            }
            catch (Exception exception) when (exception is not CDXException)
            {
                log.Log(Resource_Strings.P);
                log.Log(Resource_Strings.Q);
                log.Log(exception.Message);
                if (exception.StackTrace != null)
                    log.Log(exception.StackTrace);
                throw new CDXException(Resource_Strings.S, exception);
            }
        }

        public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            return new CDXResult(true, Resource_Strings.B);
        }

        /// <summary>
        /// Builds the result from the first task response only. First() throws on an empty list,
        /// and the cast throws unless that response is an NPUStressTaskResponse. Its description
        /// becomes the log lines, and its Event is handed to DetermineTestResult together with the
        /// diagnosis.
        /// </summary>
        public CDXExecutionResult GetCDXResult(CDXCore.Interfaces.IDiagnosis diagResults,IDeviceIdentifier deviceItem)
        {
            if (diagResults == null)
            {
                throw new CDXDiagnosticCouldNotCompleteException(Resource_Strings.O);
            }

            var log = CDXCPUData.FromCPUTaskResponse(diagResults.TaskResponses.First().ResultDescription, deviceItem).ToLogData();

            var cdxTestEvent = (NPUStressTaskResponse)diagResults.TaskResponses.First();

            var testResult = new CDXExecutionResult().DetermineTestResult(diagResults, log, cdxTestEvent.Event);
            return testResult;
        }
    }
}
