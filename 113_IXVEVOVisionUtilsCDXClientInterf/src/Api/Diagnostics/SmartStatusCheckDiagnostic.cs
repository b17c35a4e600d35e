/*
 * Runs a SMART health status check on the given storage device as a CDX diagnostic. The shorter
 * Execute overloads add default contexts. The full overload wires a logger, an SHS task factory
 * and an event writer into the decoupled diagnostic, runs it synchronously with progress forwarded
 * to the event handler, and converts the first task response into a CDX result with storage log
 * data. PreFlight logs and throws when cancellation is already requested. Cancellation and
 * exceptions that are not CDX exceptions are translated as in the sibling diagnostics.
 */
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using HPCDXTestsWrapperHDD;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using System;
using System.Linq;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using System.Threading;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    /// <summary>
    /// Diagnostic providing equipment test information for Smart Health Status
    /// </summary>
    public sealed class SmartStatusCheckDiagnostic : CDXBaseDiagnostic<CDXStorageExecutionDataContext>
    {
        private readonly DevelopmentLogger log = DevelopmentLogger.getInstance();
        public override Guid Id => Guid.Empty;

        /// <summary>
        /// Supplies a fresh event context and passes the call on.
        /// </summary>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
        {
            return Execute(cancellation, device, new CDXExecutionEventContext());
        }

        /// <summary>
        /// Supplies a fresh storage data context and defers to the four-argument overload.
        /// </summary>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler)
        {
            return Execute(cancellation, device, eHandler, new CDXStorageExecutionDataContext());
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler, CDXStorageExecutionDataContext context)
        {
            try
            {
                LoggerEngine logger = new LoggerEngine(Resource_Strings.BL, LogHelper.LogFileNamePath(), 0);
                IEventWriter writer = new Writer();
                ISHSTaskFactory factory = new SHSTaskFactory();
                // The single device is turned into the list form the decoupled diagnostic takes.
                var listOfDevices = device.ToOneLongListDevice();
                DecoupledSMARTHealthStatusDiagnostic diagnostic = new DecoupledSMARTHealthStatusDiagnostic(logger, factory, writer, listOfDevices);

                IProgress<int> progress = new ProgressEventSource<int>(percentage =>
                {
                    CDXUpdateEventArgs args = new CDXUpdateEventArgs(percentage, Resource_Strings.C, null);
                    eHandler?.Invoke(this, args);
                }, cancellation);

                // Checked after setup so a cancellation raised meanwhile stops the run before the
                // check starts.
                cancellation.ThrowIfCancellationRequested();

                // Blocks on the async diagnosis with no input, so its exceptions reach the catch
                // blocks below unwrapped.
                SHSDiagnosis diagResults = diagnostic.DiagnoseAsync(cancellation, progress, null).GetAwaiter().GetResult();
                // Logged before the null check, so a null outcome is still recorded.
                LogCDXResponse(diagResults);

                if (diagResults == null)
                {
                    throw new CDXDiagnosticCouldNotCompleteException(Resource_Strings.O);
                }
                return GetCDXResult(diagResults, device);
            }
            catch (OperationCanceledException)
            {
                throw new CDXTaskCanceledException().WithLogs(CDXTaskCanceledException.ExceptionDetail);
            }
            catch (Exception exception) when (exception is not CDXException)
            {
                log.Log(Resource_Strings.BL);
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
        /// Logs three lines before throwing the cancel exception, and otherwise reports success
        /// without inspecting the device.
        /// </summary>
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            if (cancellation.IsCancellationRequested)
            {
                log.Log(Resource_Strings.BL);
                log.Log(Resource_Strings.Q);
                log.Log(Resource_Strings.AI);
                throw new CDXTaskCanceledException();
            }
            return new CDXResult(true, Resource_Strings.B);
        }

        /// <summary>
        /// Uses only the first task response, and First() throws if there is none. The as-cast
        /// passes null drive info to the storage log when the response is another type, but the
        /// explicit cast for the event then throws InvalidCastException.
        /// </summary>
        public CDXExecutionResult GetCDXResult(SHSDiagnosis diagResults, IDeviceIdentifier deviceItem)
        {
            if (diagResults == null)
            {
                throw new CDXDiagnosticCouldNotCompleteException(Resource_Strings.O);
            }
            SHSTaskResponse shsTaskResponse = diagResults.TaskResponses.First() as SHSTaskResponse;

            var log = CDXStorageData.FromStorageTaskResponse(diagResults.TaskResponses.First().ResultDescription, deviceItem, shsTaskResponse?.StorageTestInfo.DriveInfo).ToLogData();

            var testResult = new CDXExecutionResult().DetermineTestResult(diagResults, log, ((SHSTaskResponse)diagResults.TaskResponses.First()).Event);
            return testResult;
        }
    }
}
