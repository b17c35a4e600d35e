/*
 * Runs the IRQ test on a list of network devices and turns the outcome into an IRQDiagnosis.
 * DiagnoseAsync wraps each device in NICDeviceInfo, looks up a missing device index and asks the
 * task factory for one task per usable device. It then runs the tasks one after another and folds
 * each task's 0–100 progress into one overall percentage. Each result is mapped to a return code,
 * given pass and fail IDs through DiagnosticID, and written as an EventEntry135 telemetry event.
 * When no task exists, cancellation is already requested, or an exception escapes,
 * PopulateErrorResponseAsync fills one error response and writes its event instead.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Utils.Logging;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics
{
    public class DecoupledIRQDiagnostic : ICDXDiagnostic<IRQDiagnosis, object, IRQDiagnosticMetaData>
    {
        /// <summary>
        /// Passed to every DiagnosticID and EventEntry135 this class builds, in both the task loop
        /// and the error path.
        /// </summary>
        private AppMetaData _appData = new AppMetaData();
        private ILogger _logger;
        private IDeviceCollector _deviceCollector;
        private IList<IDevice> _devices;
        private IEventWriter _eventWriter;
        private INICIRQTaskFactory _taskFactory;
        /// <summary>
        /// Passed with _appData into each EventEntry135 telemetry entry.
        /// </summary>
        private SystemInformation _systemInformation = new SystemInformation();

        // Constructor.
        public DecoupledIRQDiagnostic(ILogger logger, IDeviceCollector deviceCollector, INICIRQTaskFactory irqTaskFactory)
        {
            // Keeps the logger, collector and factory; _devices and _eventWriter, which
            // DiagnoseAsync uses, are assigned only by the overload below.
            this._logger = logger;
            this._deviceCollector = deviceCollector;
            this._taskFactory = irqTaskFactory;
        }

        /// <summary>
        /// Supplies everything DiagnoseAsync reads: the devices to test and the writer for
        /// telemetry events.
        /// </summary>
        public DecoupledIRQDiagnostic(ILogger logger, INICIRQTaskFactory irqTaskFactory, IEventWriter eventWriter, IList<IDevice> devices)
        {
            this._logger = logger;
            this._devices = devices;
            this._eventWriter = eventWriter;
            this._taskFactory = irqTaskFactory;
        }

        /// <summary>
        /// Returns a new IRQDiagnosticMetaData on every read.
        /// </summary>
        public IRQDiagnosticMetaData MetaData => new IRQDiagnosticMetaData();

        /// <summary>
        /// Returns an IRQDiagnosis holding one response per executed task plus an overall response;
        /// input is passed unchanged to each task's ExecuteAsync.
        /// </summary>
        public async Task<IRQDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            _logger.Normal(0, BridgeClientBusinessLogicInternalLibResources.DiagnoseBeginMsg);

            // endTime is refreshed only after the task loop finishes, so the early-return and
            // exception paths report an end time taken at the start.
            var startTime = DateTime.UtcNow;
            var endTime = DateTime.UtcNow;
            var taskResponses = new List<ITaskResponse>();

            var mapper = new CDXResourceMapper(new TranslationManager(), DiagnosticModule.IRQTest);

            var encoder = new WinDiagsEncoder(_logger);
            ITaskResponse overallDiagnosticResponse;
            // Placeholder used by the error paths when no task response exists yet; inside the
            // loop it is replaced by each task's response.
            var response = new IRQTaskResponse();

            try
            {
                // currentDev counts finished tasks and offsets the per-task progress.
                int currentDev = 0;
                int toatalDev = _devices.Count;

                IProgress<int> allProgress = new Progress<int>(async delegate (int pTask)
                {
                    // Scales one task's 0–100 progress into the overall range: with 3 devices, the
                    // second task (currentDev 1) at 50 gives (50 + 100) / 3 = 50; with no devices
                    // it reports 0.
                    int overallProgress = toatalDev > 0 ? (pTask + currentDev * 100) / toatalDev : 0;

                    // A completion report of 100 is forwarded after a 50 ms delay; the delegate is
                    // async, so the reporting task is not held up.
                    if (pTask == 100)
                    {
                        await Task.Delay(50);
                    }

                    progress?.Report(overallProgress);
                });

                var tasks = new List<ICDXTask<object, IRQTaskResponse, ITaskMetaData>>();

                foreach (var d in _devices)
                {

                    var devInfo = new NICDeviceInfo(d);

                    // Only devices without an index are looked up; devices that already have one
                    // are added without the type check below.
                    if (devInfo.DeviceIndexNumber == -1)
                    {
                        try
                        {
                            // FindDeviceIndex is expected to set DeviceIndexNumber on devInfo; if
                            // it stays -1 the throw below sends the device to the catch.
                            InformationCollector.FindDeviceIndex(devInfo, _logger);
                            if (devInfo.DeviceIndexNumber == -1)
                            {
                                throw new InvalidOperationException(BridgeClientBusinessLogicInternalLibResources.IrqDeviceIndexNotFound);
                            }
                            _logger.Normal(0, BridgeClientBusinessLogicInternalLibResources.IrqDeviceIndexFoundMsg + devInfo.DeviceIndexNumber);
                        }
                        catch (Exception fe)
                        {
                            // A device whose index cannot be found is logged and skipped, so it
                            // gets no task and no response.
                            _logger.Warn(7, $"IRQ Device Details could not be detected. {fe.Message}   ADUID: {devInfo.DUID} DeviceIndexNumber:{devInfo.DeviceIndexNumber}.");
                            continue;
                        }
                        // Only wired and wireless devices go on; any other type string is logged
                        // and skipped.
                        if (devInfo.Type != DeviceType.Wired.ToString() && devInfo.Type != DeviceType.Wireless.ToString())
                        {
                            _logger.Warn(7, BridgeClientBusinessLogicInternalLibResources.IrqUnknownDevice + devInfo.Type);
                            continue;
                        }
                    }

                    tasks.Add(_taskFactory.GetTask(_logger, devInfo));
                }

                // Checked once before any task runs; a cancellation requested later reaches the
                // tasks only through the token.
                if (cancellationToken.IsCancellationRequested == true || tasks.Count <= 0)
                {
                    allProgress.Report(0);

                    // Having no tasks takes precedence over cancellation and is reported as
                    // Cancelled with the FrameworkIrqCanceled code, while cancellation with tasks
                    // pending is reported as Error with the default error code.
                    if (tasks.Count <= 0)
                    {
                        _logger.Warn(7, BridgeClientBusinessLogicInternalLibResources.IrqOverallNoValidTask);
                        var returnCode1 = mapper.MapReturnCode(BridgeClientBusinessLogicInternalLibResources.FrameworkIrqCanceled);

                        overallDiagnosticResponse = new IRQOverAllDiagnosticResponse(startTime, endTime, StatusId.Cancelled, Convert.ToInt32(returnCode1.Code), returnCode1.Description);

                        response.StatusId = StatusId.Cancelled;
                        response.StartTime = startTime;

                        await PopulateErrorResponseAsync(returnCode1, response, encoder);

                        return new IRQDiagnosis(taskResponses, overallDiagnosticResponse);
                    }
                    else
                    {
                        _logger.Warn(7, BridgeClientBusinessLogicInternalLibResources.LanStatusFrameworkCanceledMsg);

                        var returnCode = mapper.MapReturnCode(BridgeClientBusinessLogicInternalLibResources.FrameworkDefaultError);

                        overallDiagnosticResponse = new IRQOverAllDiagnosticResponse(startTime, endTime, StatusId.Error, Convert.ToInt32(returnCode.Code), returnCode.Description);

                        response.StatusId = StatusId.Error;
                        response.StartTime = startTime;
                        await PopulateErrorResponseAsync(returnCode, response, encoder);

                        return new IRQDiagnosis(taskResponses, overallDiagnosticResponse);
                    }
                }

                // Tasks run in order, each awaited before the next starts, so currentDev matches
                // the index of the running task.
                var execTasks = tasks.GetEnumerator();
                try
                {
                    while (execTasks.MoveNext())
                    {
                        response = await execTasks.Current.ExecuteAsync(cancellationToken, allProgress, input);

                        _logger.Normal(0, BridgeClientBusinessLogicInternalLibResources.IrqDUIDMsg + response.DUID + BridgeClientBusinessLogicInternalLibResources.IrqErrorCodeMsg + response.ResultCode + BridgeClientBusinessLogicInternalLibResources.IrqResultMsg + response.ResultDescription + BridgeClientBusinessLogicInternalLibResources.IrqStatusMsg + response.StatusId);

                        taskResponses.Add(response);

                        // The raw result code is first turned into a resource key by
                        // ReturnCodeMapper2, then mapped to a ReturnCode by the IRQ resource
                        // mapper.
                        var returnCode = mapper.MapReturnCode(ReturnCodeMapper2.MapReturnCode(response.ResultCode.ToString(), null));

                        // The WinDiags code is replaced only for a non-passing result on an
                        // adapter that WmiAdapterChecks matches by DUID.
                        if (WmiAdapterChecks.HasMatchingAdapter(response.DUID) && response.StatusId != StatusId.Pass)
                        {
                            returnCode.WinDiagsCode = BridgeClientBusinessLogicInternalLibResources.WinDiagsCode;
                        }

                        // Captured before PopulateErrorResponse overwrites ResultCode with the
                        // mapped code, so the event keeps the task's own code.
                        string resultDescription = response.ResultCode.ToString();

                        // The first pass sets the mapped code and description so the response
                        // handed to DiagnosticID already carries them; the second pass after
                        // PopulateIDs copies the pass and fail IDs.
                        PopulateErrorResponse(response, returnCode, null);

                        var winDiagsVersionInfo = NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.IRQ);

                        var diagId = new DiagnosticID(_logger, response, returnCode, encoder, winDiagsVersionInfo, _appData);

                        await diagId.PopulateIDs();

                        PopulateErrorResponse(response, returnCode, diagId);

                        // Create telemetry log.
                        var eventEntry = new EventEntry135(
                            response,
                            _appData,
                            _systemInformation,
                            diagId,
                            returnCode.WinDiagsCode,
                            resultDescription,
                            BridgeClientBusinessLogicInternalLibResources.IRQPerform,
                            response.DUID);


                        // The event is attached to the response even if writing it below fails.
                        response.Event = eventEntry;

                        // A failed event write is only logged, so the loop goes on with the next
                        // task.
                        try
                        {
                            var eventResult = await _eventWriter.WriteEventAsync(eventEntry.GetPayload());

                            _logger.Normal(0, BridgeClientBusinessLogicInternalLibResources.IrqEventSuccess + response.DUID);
                        }
                        catch (Exception ce)
                        {
                            _logger.Error(0, BridgeClientBusinessLogicInternalLibResources.IrqEventnFail + response.DUID + BridgeClientBusinessLogicInternalLibResources.IrqErrorMsg + ce.Message);
                        }
                        // Advanced after each task so later progress reports start from the next
                        // 100-point block.
                        currentDev += 1;

                    }
                }
                finally
                {
                    execTasks.Dispose();
                }

                endTime = DateTime.UtcNow;

                allProgress = null;

            }
            catch (Exception e)
            {
                // Any exception from task creation, execution or mapping ends the run here;
                // response is the last task response assigned, already in taskResponses, or the
                // placeholder if none ran, and is marked Error.
                _logger.Error(0, BridgeClientBusinessLogicInternalLibResources.IrqOverAllException + e.Message);
                var returnCode = mapper.MapReturnCode(BridgeClientBusinessLogicInternalLibResources.FrameworkDefaultError);

                overallDiagnosticResponse = new IRQOverAllDiagnosticResponse(startTime, endTime, StatusId.Error, Convert.ToInt32(returnCode.Code), returnCode.Description);

                response.StatusId = StatusId.Error;
                response.StartTime = startTime;
                await PopulateErrorResponseAsync(returnCode, response, encoder);

                return new IRQDiagnosis(taskResponses, overallDiagnosticResponse);
            }

            // The overall result is derived from the collected task responses, which can be fewer
            // than the devices when some were skipped.
            overallDiagnosticResponse = new IRQOverAllDiagnosticResponse(startTime, endTime, taskResponses);

            return new IRQDiagnosis(taskResponses, overallDiagnosticResponse);
        }

        /// <summary>
        /// Populates error response.
        /// </summary>
        /// <param name="diagnosticResponse">The diagnostic response.</param>
        /// <param name="returnCode">The return code.</param>
        /// <param name="diagnosticId">The diagnostic identifier.</param>
        private void PopulateErrorResponse(IRQTaskResponse diagnosticResponse, ReturnCode returnCode, DiagnosticID? diagnosticId = null)
        {
            // Replaces the response's result code and description with the mapped ones; pass and
            // fail IDs are copied only when a DiagnosticID is given.
            diagnosticResponse.ResultCode = Convert.ToInt32(returnCode.Code);
            diagnosticResponse.ResultDescription = returnCode.Description;

            if (diagnosticId != null)
            {
                diagnosticResponse.PassId = diagnosticId.PassID;
                diagnosticResponse.FailId = diagnosticId.FailID;
            }
        }
        /// <summary>
        /// Populate error response as an asynchronous operation.
        /// </summary>
        /// <param name="returnCode">The return code.</param>
        /// <param name="diagnosticResponse">The diagnostic response.</param>
        /// <param name="encoder">The encoder.</param>
        private async Task PopulateErrorResponseAsync(ReturnCode returnCode, IRQTaskResponse diagnosticResponse, IWinDiagsEncoder encoder)
        {
            // Serves every early-return and exception path: fills the response, stamps metadata
            // and end time, derives IDs and writes one telemetry event.
            PopulateErrorResponse(diagnosticResponse, returnCode);

            diagnosticResponse.TaskMetaData = new IRQDiagnosticMetaData();
            diagnosticResponse.EndTime = DateTime.UtcNow;

            var winDiagsVersionInfo = NICConsts.CreateWinDiagsVersionInfo(NICConsts.WinDiagsNICTestType.IRQ);

            var diagId = new DiagnosticID(_logger, diagnosticResponse, returnCode, encoder, winDiagsVersionInfo, _appData);

            await diagId.PopulateIDs();

            // The second call copies the PassID and FailID that PopulateIDs produced.
            PopulateErrorResponse(diagnosticResponse, returnCode, diagId);

            // Create telemetry log.
            var eventEntry = new EventEntry135(
                diagnosticResponse,
                _appData,
                _systemInformation,
                diagId,
                returnCode.WinDiagsCode,
                BridgeClientBusinessLogicInternalLibResources.IRQPerform,
                BridgeClientBusinessLogicInternalLibResources.IRQPerform,
                diagnosticResponse.DUID);

            // Here the IRQPerform text is passed as both description arguments; a failed write is
            // logged and not rethrown.
            try
            {
                var eventResult = await _eventWriter.WriteEventAsync(eventEntry.GetPayload());

                _logger.Normal(0, BridgeClientBusinessLogicInternalLibResources.IrqEventSuccess + diagnosticResponse.DUID);
            }
            catch (Exception ce)
            {
                _logger.Error(0, BridgeClientBusinessLogicInternalLibResources.IrqEventnFail + diagnosticResponse.DUID + BridgeClientBusinessLogicInternalLibResources.IrqErrorMsg + ce.Message);
            }
        }
    }
}
