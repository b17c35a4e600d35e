/*
 * Runs one NPU stress task under a token that the caller or a power state monitor can cancel, then
 * wraps the result in an NPUStressDiagnosis. DiagnoseAsync checks cancellation and input first.
 * Each early exit fills the task response, writes an event through the three-argument Set_Status,
 * and returns an empty task list. A normal run maps the task's result code, builds and populates a
 * DiagnosticID, writes event 135 and derives the overall response from the task list. An exception
 * yields a Failed overall response; finally disposes the monitor, if one was created, and the
 * linked source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using CDXCore.PowerTransitionDetection;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using Ixvevo.Bridge.Client.SDKs.CpuSDK;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    public class DecoupledNPUStressDiagnostic : ICDXDiagnostic<NPUStressDiagnosis, NPUStressTestInput, NPUStressDiagnosticMetaData>
    {
        private ILogger _logger;
        private INPUTaskFactory _taskFactory;
        private readonly IEventWriter _eventWriter;
        /// <summary>
        /// Defaults to an empty list, so every DUID lookup below falls back to an empty string when
        /// no device was given.
        /// </summary>
        private IList<IDevice> _devices;
        private IAppMetaData appMetaData = new AppMetaData();
        private ISystemInformation systemInformation = new SystemInformation();

        public DecoupledNPUStressDiagnostic(ILogger logger, IEventWriter eventWriter, INPUTaskFactory factory, IList<IDevice> devices = null)
        {
            _logger = logger;
            _eventWriter = eventWriter;
            _taskFactory = factory;
            _logger?.Normal(0, "Initiate Decoupled NPU Diagnostic");
            _devices = devices ?? new List<IDevice>();
        }

        /// <summary>
        /// Returns a new metadata instance on every access.
        /// </summary>
        public NPUStressDiagnosticMetaData MetaData => new NPUStressDiagnosticMetaData();

        /// <summary>
        /// Copies the mapped code and description onto the response. PassId and FailId are
        /// overwritten only when a DiagnosticID is supplied; otherwise they keep their current
        /// values.
        /// </summary>
        private void Set_Status(NPUStressTaskResponse taskResponse, ReturnCode result, DiagnosticID diagnosticId = null)
        {
            taskResponse.ResultCode = Convert.ToInt32(result.Code);
            taskResponse.ResultDescription = result.Description;

            if (diagnosticId != null)
            {
                taskResponse.PassId = diagnosticId.PassID;
                taskResponse.FailId = diagnosticId.FailID;
            }
        }

        public async Task<NPUStressDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, NPUStressTestInput NPUTestInput)
        {
            _logger.Normal(0, "Entering Decoupled NPU Diagnostic Main RoutineAsync");

            var startTime = DateTime.UtcNow;
            var endTime = DateTime.UtcNow;

            var taskResponses = new List<ITaskResponse>();
            ITaskResponse overallTaskResponse = new TaskResponse();
            var taskResponse = new NPUStressTaskResponse();
            ITranslationManager translationManager = new TranslationManager();
            var rCodeMapper = new CDXResourceMapper(translationManager, DiagnosticModule.CPU);
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);

            // Create the power state monitor for this diagnostic run
            IPowerStateMonitor powerStateMonitor = null;
            // Stays null when the monitor cannot be set up, which switches the run back to the
            // caller's token.
            CancellationTokenSource linkedCts = null;

            try
            {
                // Link the caller's token with a new source the power monitor can cancel.
                // This follows the same pattern as DecoupledMemoryDiagnostic.
                linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

                try
                {
                    powerStateMonitor = new PowerStateMonitor();
                    powerStateMonitor.LinkCancellationSource(linkedCts);
                    _logger.Normal(0, "Power state monitor initialised");
                }
                catch (Exception monEx)
                {
                    _logger.Warn(0, "Power state monitor could not be initialised: " + monEx.Message);
                    // The constructor may have succeeded before linking threw. In that case
                    // powerStateMonitor stays set, so its transition flag is still checked after
                    // the run and it is still disposed in finally.
                    linkedCts?.Dispose();
                    linkedCts = null;
                }

                // Use the linked token if available, otherwise fall back to the caller's token
                var taskToken = linkedCts != null ? linkedCts.Token : cancellationToken;

                // The task is created before the cancellation and input checks, so the factory is
                // called on early exits as well.
                var decoupledNpuStressTask = _taskFactory.GetTask(_logger);

                _logger.Normal(0, $"Config = {NPUTestInput}");

                // Cancellation is tested before input validation, so a cancelled run with invalid
                // input reports Cancelled rather than InvalidTestDuration.
                if (taskToken.IsCancellationRequested)
                {
                    _logger.Notify(0, $"Test Cancelled!");
                    var resultCode = rCodeMapper.MapReturnCode(ReturnCodes.Cancelled._);
                    overallTaskResponse = new NPUStressOverallDiagnosticResponse(
                        MetaData,
                        startTime,
                        DateTime.UtcNow,
                        StatusId.Cancelled,
                        Convert.ToInt32(resultCode.Code),
                        resultCode.Description);
                    taskResponse.DUID = _devices.FirstOrDefault()?.DUID ?? string.Empty;
                    taskResponse.StatusId = StatusId.Cancelled;
                    taskResponse.TaskMetaData = MetaData;
                    Set_Status(resultCode, taskResponse, encoder); // this task has a NULL DiagnosticID.
                    var nullDiagnosisResult = new NPUStressDiagnosis(MetaData, taskResponses, overallTaskResponse);

                    return nullDiagnosisResult;
                }

                // A null input or a duration of 0 or less stops the run. The overall response is
                // Failed, while the task response is marked Skipped.
                if (NPUTestInput == null || NPUTestInput.DurationInSeconds <= 0)
                {
                    _logger.Error(0, $"Test not setup; Duration is {NPUTestInput?.DurationInSeconds}");
                    var resultCode = rCodeMapper.MapReturnCode(ReturnCodes.InvalidTestDuration._);
                    overallTaskResponse = new NPUStressOverallDiagnosticResponse(
                        MetaData,
                        startTime,
                        DateTime.UtcNow,
                        StatusId.Failed,
                        Convert.ToInt32(resultCode.Code),
                        resultCode.Description);
                    taskResponse.DUID = _devices.FirstOrDefault()?.DUID ?? string.Empty;
                    taskResponse.StatusId = StatusId.Skipped;
                    taskResponse.TaskMetaData = MetaData;
                    Set_Status(resultCode, taskResponse, encoder); // this task has a NULL DiagnosticID.
                    var nullDiagnosisResult = new NPUStressDiagnosis(MetaData, taskResponses, overallTaskResponse);

                    return nullDiagnosisResult;
                }

                // Start of the Decoupled Task timing
                _logger.Normal(0, $"Calling ExecuteAsync");
                // The returned response replaces the placeholder, and any exception from the task
                // goes to the catch below.
                taskResponse = await decoupledNpuStressTask.ExecuteAsync(taskToken, progress, NPUTestInput);

                // Check if a power state transition was that caused the diagnostic to be interrupted
                if (powerStateMonitor?.WasTransitionDetected == true)
                {
                    _logger.Warn(0,
                        $"Aborting NPU stress diagnostic because connectivity or power-saving transition was detected during the run. " +
                        $"Suspended={powerStateMonitor.SuspendedAtUtc:HH:mm:ss.fff} UTC, Resumed={powerStateMonitor.ResumedAtUtc:HH:mm:ss.fff}");

                    var abortCode = rCodeMapper.MapReturnCode(ReturnCodes.Cancelled._);
                    // Only the description is replaced; the code stays the one mapped from
                    // Cancelled.
                    abortCode.Description = Strings.DiagnosticAbortedDueToTransientPowerStates;
                    overallTaskResponse = new NPUStressOverallDiagnosticResponse(
                        MetaData,
                        startTime,
                        DateTime.UtcNow,
                        StatusId.Cancelled,
                        Convert.ToInt32(abortCode.Code),
                        abortCode.Description);
                    taskResponse.DUID = _devices.FirstOrDefault()?.DUID ?? string.Empty;
                    taskResponse.StatusId = StatusId.Cancelled;
                    taskResponse.TaskMetaData = MetaData;
                    // Resets StartTime to the diagnostic's start rather than whatever the task
                    // reported.
                    taskResponse.StartTime = startTime;
                    Set_Status(abortCode, taskResponse, encoder);

                    var abortedResult = new NPUStressDiagnosis(MetaData, new List<ITaskResponse>(), overallTaskResponse);
                    return abortedResult;
                }

                taskResponse.DUID = _devices.FirstOrDefault()?.DUID ?? string.Empty;
                taskResponses.Add(taskResponse);

                // The task's integer code is turned into a string and resolved to a message key,
                // then mapped. resultCodeStr keeps the raw code for the event.
                var mappedCode = rCodeMapper.MapReturnCode(ReturnCodeMapping.ReturnCodeTranslator.ResolveMessageKey(taskResponse.ResultCode.ToString()));
                string resultCodeStr = taskResponse.ResultCode.ToString();
                // Applied before the DiagnosticID is built, so the response handed to it already
                // carries the mapped code and description.
                Set_Status(taskResponse, mappedCode);

                // DiagnosticID
                var WinDiagsVersion = CPUConsts.CreateWinDiagsVersionInfo(CPUConsts.WinDiagsCPUTestType.NPUStressTest);
                var diagnosticId = new DiagnosticID(_logger, taskResponse, mappedCode, encoder, WinDiagsVersion, appMetaData);
                diagnosticId.PopulateIDs();
                // The second call adds PassId and FailId, which are now filled by PopulateIDs.
                Set_Status(taskResponse, mappedCode, diagnosticId);
                _logger.Normal(0, $"taskResponse = {taskResponse}");

                EventEntry135 eventEntry = new EventEntry135(taskResponse, appMetaData, systemInformation, diagnosticId, mappedCode.WinDiagsCode, resultCodeStr, string.Empty, taskResponse.DUID);
                // send the event data
                taskResponse.Event = eventEntry;

                try
                {
                    // Write the Telemetry to the tool
                    await _eventWriter.WriteEventAsync(eventEntry.GetPayload());
                    _logger.Normal(0, "Event (WpCapEx) written to tool, Task " + taskResponse.DUID, 0);
                }
                catch (Exception e)
                {
                    _logger.Error(0, $"NPSE WpCapEx (EventID 135) not written to TOOL, Task {taskResponse.DUID}" + $"\nException = {e.Message}", 0);
                }

                endTime = DateTime.UtcNow;
                // The overall status is derived from the one-element task list.
                overallTaskResponse = new NPUStressOverallDiagnosticResponse(MetaData, startTime, endTime, taskResponses);
                var actualOverallDiagnosticResult = new NPUStressDiagnosis(MetaData, taskResponses, overallTaskResponse);

                return actualOverallDiagnosticResult;
            }
            catch (Exception ex)
            {
                _logger.Error(0, "Exception while running task: " + ex.Message);
                var generalErrorCode = rCodeMapper.MapReturnCode(ReturnCodes.Cancelled._);
                overallTaskResponse = new NPUStressOverallDiagnosticResponse(
                    MetaData,
                    startTime,
                    DateTime.UtcNow,
                    StatusId.Failed,
                    Convert.ToInt32(generalErrorCode.Code),
                    generalErrorCode.Description);
                var defaultResult = new NPUStressDiagnosis(MetaData, new List<ITaskResponse>(), overallTaskResponse);
                return defaultResult;
            }
            finally
            {
                if (powerStateMonitor != null)
                {
                    // Reset runs before Dispose, and errors from either are logged so they cannot
                    // replace the value already being returned.
                    try
                    {
                        powerStateMonitor.Reset();
                        powerStateMonitor.Dispose();
                        _logger.Normal(0, "Power state monitor disposed");
                    }
                    catch (Exception monEx)
                    {
                        _logger.Warn(0, "Error disposing power state monitor: " + monEx.Message);
                    }
                }

                // The linked source is disposed after the monitor that was linked to it.
                linkedCts?.Dispose();
            }
        }

        /// <summary>
        /// Used on the early exits. As async void it runs on its own: the caller moves on at its
        /// first await, so its write can finish after DiagnoseAsync returns. Write errors are
        /// caught and logged here.
        /// </summary>
        private async void Set_Status(ReturnCode rCode, NPUStressTaskResponse response, IWinDiagsEncoder encoder)
        {
            Set_Status(response, rCode);

            var WinDiagsVersion = CPUConsts.CreateWinDiagsVersionInfo(CPUConsts.WinDiagsCPUTestType.NPUStressTest);
            // PopulateIDs is not called and this ID is not passed to the two-argument overload, so
            // PassId and FailId on the response stay as they were.
            var diagnosticId = new DiagnosticID(_logger, response, rCode, encoder, WinDiagsVersion, appMetaData);
            // The event gets an empty raw result string, unlike the normal path, which passes the
            // task's code.
            EventEntry135 eventEntry = new EventEntry135(response, appMetaData, systemInformation, diagnosticId, rCode.WinDiagsCode, string.Empty, string.Empty, response.DUID);

            try
            {
                // Write the Telemetry to the tool
                await _eventWriter.WriteEventAsync(eventEntry.GetPayload());
                _logger.Normal(0, $"Event (Decoupled NPU Cancelled) written to tool", 0);
            }
            catch (Exception e)
            {
                _logger.Error(0, $"NPSE event not written to TOOL, Task {response.DUID}" + $"\nException = {e.Message}", 0);
            }
        }
    }
}
