using InternalSampleCode;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL;
using Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics;
using HPCDXTestsWrapperVideo;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Linq;
using System.Threading;
using CDXCore.Interfaces;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    /// <summary>
    /// A diagnostic that tests the stress resistance of the GPU.
    /// </summary>
    public sealed class GPUStressDiagnostic: CDXBaseDiagnostic<CDXGPUExecutionDataContext>
    {
        #region Properties

        /// <summary>
        /// Gets a key label that is mostly internal to the PnP Collector.
        /// </summary>
        public override Guid Id { get { return Guid.Empty; } }

        #endregion
        #region Methods

        /// <summary>
        /// Pre execution checks
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <returns>CDXResult</returns>
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            // This pre-flight does not resolve a device; it only checks the Name and cancellation.
            try
            {
                cancellation.ThrowIfCancellationRequested();

                // check if Name is available
                if (item.Name == null)
                {
                    // Only a null Name is rejected; an empty string passes this check.
                    throw new CDXMalformedHardwareIdentificationException(AppResources.InputItemMissingSufficientAttributes);
                }

                // Success means only that a Name is present; no graphics device is looked up here.
                return new CDXResult(true, SystemMessages.CheckPassSummaryMessage);
            }
            catch(OperationCanceledException)
            {
                // The original cancellation exception is dropped; callers see only the CDX
                // cancellation type, without logs.
                throw new CDXTaskCanceledException();
            }
        }

        /// <summary>
        /// Executes the diagnostic.
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <param name="device">The attributes that identify or classify the device to the diagnostic.</param>
        /// <returns>CDXExecutionResult</returns>
        public override ICDXExecutionResult Execute(
            CancellationToken cancellation,
            IDeviceIdentifier device)
        {
            // Supplies an empty event context so that every overload ends in the four-argument
            // Execute.
            return Execute(
               cancellation,
               device,
               new CDXExecutionEventContext());
        }

        /// <summary>
        /// Executes the diagnostic with an event handler to receive progress updates.
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <param name="device">The attributes that identify or classify the device to the diagnostic.</param>
        /// <param name="eHandler">A anonymous handler that can be subscribed to receive progress updates</param>
        /// <returns>CDXExecutionResult</returns>
        public override ICDXExecutionResult Execute(
            CancellationToken cancellation,
            IDeviceIdentifier device,
            CDXExecutionEventContext eHandler)
        {
            // A fresh GPU data context is created on every call.
            return Execute(
                cancellation,
                device,
                eHandler,
                new CDXGPUExecutionDataContext());
        }

        // Executes the GPU stress diagnostic
        public override ICDXExecutionResult Execute(
            CancellationToken cancellation,
            IDeviceIdentifier item,
            CDXExecutionEventContext eHandler,
            CDXGPUExecutionDataContext context)
        {
            // Unlike the disk and network checks, this one does not log each progress tick.
            try
            {
                // create logger object
                var _logger = new LoggerEngine(AppResources.GPUStresDiagnostic2Class, LogHelper.LogFileNamePath());

                // create event writer
                IEventWriter eventWriter = new EventWriter();

                // create progress object to report progress periodically
                var progress =
                  new ProgressEventSource<int>(
                      pct =>
                      {
                          // The handler is optional; with no handler, progress updates are simply
                          // dropped.
                          eHandler?.Invoke(
                              this,
                              new CDXUpdateEventArgs(pct, AppResources.Executing));
                      },
                  cancellation);

                // create the input
                IGPUDeviceIdentifier graphicsDevice = item is IGPUDeviceIdentifier g ? g : null;
                // Input that is not a GPU identifier runs with defaults of 60 seconds, no display
                // window and an empty graphics name.
                GPUStressTestInput GPUStressInput = new GPUStressTestInput
                {
                    stressSeconds = graphicsDevice != null ? graphicsDevice.StressSeconds : 60,
                    displayWindow = graphicsDevice != null && graphicsDevice.DisplayWindow,
                    graphicsName = graphicsDevice?.GraphicsName ?? string.Empty
                };


                // Stops before the stress test starts if cancellation was requested during setup.
                cancellation.ThrowIfCancellationRequested();

                // create task factory
                IGPUStressTaskFactory taskFactory = new GPUStressTaskFactory();


                // Run decoupled GPU Stress test and wait for its result
                GPUStressDiagnosis diagResults = new DecoupledGPUStressDiagnostic(_logger, eventWriter, taskFactory).DiagnoseAsync(
                    cancellation,
                    progress,
                    GPUStressInput).GetAwaiter().GetResult();

                // The response is logged before the null check, so a null diagnosis still reaches
                // the log.
                LogCDXResponse(diagResults);


                // A null diagnosis is reported as could-not-complete rather than as a pass or a
                // fail.
                if (diagResults != null)
                {
                    // GetCDXResult reads only the first task response.
                    return this.GetCDXResult(diagResults, item);
                }
                else
                    throw new CDXDiagnosticCouldNotCompleteException(AppResources.ErrorCDXResult);
            }
            catch (OperationCanceledException)
            {
                // The cancel payload records AppResources.Executing as the stage at which the run
                // stopped.
                var exceptionData = CDXGPUData.FromGPUTaskResponse(
                    CDXTaskCanceledException.ExceptionDetail, 
                    item,
                    AppResources.Executing);

                // Logs are attached so the service still receives a payload for a cancelled run.
                throw new CDXTaskCanceledException().WithLogs(exceptionData.ToLogData().ToArray());
            }
            //Added as part of FXFR-12839 to catch generic exception in TM risk collector and push the payload for processing
            catch (Exception e) when (e is not CDXException)
            {
                // CDXException subtypes bypass this filter; every other failure is logged and then
                // wrapped once.
                log.Log(AppResources.ExceptionCaught);
                log.Log(AppResources.ExceptionMessage);
                log.Log(e.Message);
                // Some exceptions have no StackTrace, so it is logged only when it is present.
                if (e.StackTrace != null)
                    log.Log(e.StackTrace);
                // The original exception is kept as the inner exception.
                throw new CDXException(AppResources.ExceptionUnattributedFailure, e);
            }

        }

        /// <summary>
        /// Post execution checks
        /// </summary>
        /// <param name="cancellation">cancellation token allows early ending execution of diagnostic</param>
        /// <returns>CDXExecutionResult</returns>
        public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            // PostFlight always reports success; it performs no checks.
            return new CDXResult(true, SystemMessages.CheckPassSummaryMessage);
        }


        /// <summary>
        /// Retrieves the CDX test result from the provided diagnostic results, handling errors and complex cases.
        /// </summary>
        /// <remarks>All output handling is contained here.</remarks>
        /// <param name="diagResults">The diagnostic results.</param>
        /// <param name="deviceItem">The device item identifier.</param>
        /// <returns>The result of the CDX test.</returns>
        /// <exception cref="CDXDiagnosticCouldNotCompleteException">Thrown when the diagnosis is null or the diagnostic fails to complete.</exception>
        public CDXExecutionResult GetCDXResult(
            IDiagnosis diagResults,
            IDeviceIdentifier deviceItem)
        {
            // Guards direct callers, since this method is public.
            if (diagResults == null)
            {
                throw new CDXDiagnosticCouldNotCompleteException(AppResources.ErrorCDXResult);
            }

            // Assumes the first response is a GPUStressTaskResponse; an empty collection or a
            // different type throws here.
            GPUStressTaskResponse response = (GPUStressTaskResponse)diagResults.TaskResponses.First();

            //Extracting GPU details eg. Adapter info and driver version along with other details
            string gpuJsonData = response.GPUStressTaskResult?.GpuData ?? string.Empty;
            var logs =
                CDXGPUData
                .FromGPUTaskResponse(
                    result: response.ResultDescription,
                    device: deviceItem,
                    gpuDataResult: gpuJsonData)
                .ToLogData();
            // The first response's Event decides the overall check type, and the GPU data is
            // carried in the logs.
            return new CDXExecutionResult().DetermineTestResult(diagResults, logs, response.Event);
        }
        #endregion

        private readonly IXVEVO.Vision.Utils.CDXClientInterface.Utilities.DevelopmentLogger log =
            IXVEVO.Vision.Utils.CDXClientInterface.Utilities.DevelopmentLogger.getInstance();
    }
}
