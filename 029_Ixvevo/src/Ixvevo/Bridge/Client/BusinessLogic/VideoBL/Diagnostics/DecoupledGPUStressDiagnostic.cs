/*
 * Runs a GPU stress test through a task from the injected factory and turns the outcome into a
 * GPUStressDiagnosis plus one telemetry event. DiagnoseAsync links the caller's token to a
 * PowerStateMonitor, returns early on prior cancellation or invalid input, and otherwise executes
 * the task. A detected suspend/resume is reported as cancelled; a normal run looks up the GPU's
 * PnP location as the DUID, maps the result code, fills pass/fail IDs and writes the event. The
 * early-exit and error paths share PopulateIDsAndSendEvent, while the normal path builds its event
 * inline. The finally block releases the monitor and the linked token source.
 */
using App.Strings;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using CDXCore.PowerTransitionDetection;
using CodeMapping;
using IXVEVO.Vision.Utils.Logging;
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics
{
    /// <summary>
    /// Standalone GPU stress diagnostic that layers on top of the CDX
    /// infrastructure (Power Transition Detection, IDs, Telemetry). The actual
    /// GPU work is performed by a task from the injected
    /// <see cref="IGPUStressTaskFactory"/>.
    /// </summary>
    public class DecoupledGPUStressDiagnostic : ICDXDiagnostic<
        GPUStressDiagnosis,
        GPUStressTestInput,
        ITaskMetaData
    >
    {
        private ILogger _logger;
        private IGPUStressTaskFactory _taskFactory;

        private readonly IEventWriter _eventWriter;

        // Default info providers used for the telemetry payloads.
        private IAppMetaData appMetaData = new AppMetaData();
        private ISystemInformation systemInformation = new SystemInformation();

        /// <summary>
        /// Stores the injected logger, event writer and task factory; no argument is validated
        /// here.
        /// </summary>
        public DecoupledGPUStressDiagnostic(
            ILogger logger,
            IEventWriter eventWriter,
            IGPUStressTaskFactory factory)
        {
            _logger = logger;
            _eventWriter = eventWriter;
            _taskFactory = factory;

            _logger?.Normal(0, "VideoBL.DecoupledGPUStressDiagnostic.DecoupledGPUStressDiagnostic");
        }

        /// <summary>
        /// Returns a new GPUStressDiagnosticMetaData on every read, so each response and diagnosis
        /// receives its own instance rather than a shared one.
        /// </summary>
        public GPUStressDiagnosticMetaData gpuMetaData
        {
            get { return new GPUStressDiagnosticMetaData(); }
        }

        public ITaskMetaData MetaData => throw new NotImplementedException();

        /// <summary>
        /// Extract the DUID from the raw GPU/dxdiag data and update the task response.
        /// Fails soft: on any issue the DUID field is simply not updated.
        /// </summary>
        private void ExtractAndSetDuid(GPUStressTaskResponse taskResponse)
        {
            // Any exception, including a WMI query failure, is caught and logged below, so a
            // failed lookup leaves the stress result intact and only DUID unset.
            try
            {
                // A null response, a null result or empty GpuData all end here without touching
                // DUID.
                if (taskResponse?.GPUStressTaskResult == null ||
                    string.IsNullOrEmpty(taskResponse.GPUStressTaskResult.GpuData))
                {
                    _logger.Normal(0, "VideoBL.DecoupledGPUStressDiagnostic.ExtractAndSetDuid: no GPU data available, DUID not populated");
                    return;
                }

                string gpuData = taskResponse.GPUStressTaskResult.GpuData;

                // With field "Name" the parser searches for the marker "_Name_" inside the raw
                // data.
                string gpuName = ExtractGpuNameFromGpuData(gpuData, "Name");
                if (string.IsNullOrEmpty(gpuName))
                {
                    _logger.Normal(0, "VideoBL.DecoupledGPUStressDiagnostic.ExtractAndSetDuid: no GPU name found in GpuData");
                    return;
                }

                _logger.Normal(0, $"VideoBL.DecoupledGPUStressDiagnostic.ExtractAndSetDuid: GPU name = {gpuName}");

                // Lists PnP entities whose service is Display; the first one whose Name equals
                // gpuName, ignoring case, supplies the DUID and ends the search.
                using (var searcher = new ManagementObjectSearcher(
                           "SELECT Name, Location FROM Win32_PnPEntity WHERE Service='Display'"))
                {
                    foreach (ManagementObject device in searcher.Get())
                    {
                        var deviceName = device["Name"]?.ToString() ?? string.Empty;
                        if (!string.Equals(deviceName, gpuName, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // A device with no Location still matches and sets DUID to an empty string
                        // rather than continuing to the next device.
                        var location = device["Location"]?.ToString() ?? string.Empty;
                        taskResponse.DUID = location;
                        _logger.Normal(0, $"VideoBL.DecoupledGPUStressDiagnostic.ExtractAndSetDuid: matched location '{location}' for GPU {gpuName}");
                        return;
                    }
                }

                // Reached only when no display device name matched, so DUID keeps whatever value
                // the task response already had.
                _logger.Normal(0, $"VideoBL.DecoupledGPUStressDiagnostic.ExtractAndSetDuid: no location match for GPU '{gpuName}'");
            }
            catch (Exception ex)
            {
                _logger.Error(0, $"VideoBL.DecoupledGPUStressDiagnostic.ExtractAndSetDuid: error extracting DUID: {ex.Message}");
            }
        }

        /// <summary>
        /// Finds "_{field}_" case-insensitively, then the first colon after it, then the next two
        /// double quotes, and returns the text between them. Example: in `dev_Name_0":"GPU A"` the
        /// marker "_Name_" is found, the colon follows, and the quoted "GPU A" is returned. Any
        /// missing marker, colon or quote yields null; adjacent quotes yield an empty string.
        /// </summary>
        private string ExtractGpuNameFromGpuData(string gpuData, string field)
        {
            string suffixKey = $"_{field}_";
            int suffixIndex = gpuData.IndexOf(suffixKey, StringComparison.OrdinalIgnoreCase);
            if (suffixIndex < 0)
            {
                return null;
            }

            int colonIndex = gpuData.IndexOf(':', suffixIndex + suffixKey.Length);
            if (colonIndex < 0)
            {
                return null;
            }

            int openQuote = gpuData.IndexOf('"', colonIndex + 1);
            if (openQuote < 0)
            {
                return null;
            }

            int closeQuote = gpuData.IndexOf('"', openQuote + 1);
            if (closeQuote < 0)
            {
                return null;
            }

            return gpuData.Substring(openQuote + 1, closeQuote - openQuote - 1);
        }

        /// <summary>
        /// Copies the mapped code (as an int) and description onto the response, and the pass/fail
        /// IDs only when a DiagnosticID is given. Callers invoke it once before building
        /// DiagnosticID, so the ID generator sees the final code, and again after PopulateIDs to
        /// copy the IDs back.
        /// </summary>
        private void ConfigureFailure(GPUStressTaskResponse response, ReturnCode returnCode, DiagnosticID diagnosticID = null)
        {
            response.ResultCode = Convert.ToInt32(returnCode.Code);
            response.ResultDescription = returnCode.Description;
            if (diagnosticID != null)
            {
                response.PassId = diagnosticID.PassID;
                response.FailId = diagnosticID.FailID;
            }
        }

        public async Task<GPUStressDiagnosis> DiagnoseAsync(
            CancellationToken cancellationToken,
            IProgress<int> progress,
            GPUStressTestInput input)
        {
            _logger.Normal(0, "VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync start");

            // Both start at the current time; endTime is only refreshed at the end of the normal
            // path, and the early-exit paths pass DateTime.UtcNow directly.
            var startTime = DateTime.UtcNow;
            var endTime = DateTime.UtcNow;

            // Stays empty on every early exit; only the normal path adds the task's response.
            IList<ITaskResponse> taskResponses = new List<ITaskResponse>();
            ITaskResponse overallDiagnosticResponse = new TaskResponse();

            // Placeholder response so the cancellation, invalid-input and catch paths have an
            // object to fill; the normal path replaces it with the task's result.
            var response = new GPUStressTaskResponse();
            ITranslationManager translationManager = new IXVEVO.CDX.Utils.MgrTran.TranslationManager();
            IReturnCodeMapper returnCodeMapper = new CDXResourceMapper(translationManager, DiagnosticModule.Video);
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);

            // Declared outside the try so the finally block can release them whichever path
            // returns.
            IPowerStateMonitor powerMonitor = null;
            CancellationTokenSource powerLinkedToken = null;

            try
            {
                // A linked source lets the power monitor cancel the run without touching the
                // caller's source, while caller cancellation still flows through.
                powerLinkedToken = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

                // Best-effort power transition suspension (skips entirely if setup fails).
                try
                {
                    powerMonitor = new PowerStateMonitor();
                    powerMonitor.LinkCancellationSource(powerLinkedToken);
                    _logger.Normal(0, "VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: Power transition monitoring active.");
                }
                catch (Exception ex)
                {
                    _logger.Warn(0, $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: Could not initialize power transition detection. Running without it. {ex.Message}");
                    // Disposing and nulling the linked source makes the next line fall back to the
                    // caller's token and keeps the finally block from disposing it twice.
                    if (powerLinkedToken != null) { powerLinkedToken.Dispose(); powerLinkedToken = null; }
                }

                var effectiveToken = powerLinkedToken != null ? powerLinkedToken.Token : cancellationToken;

                // The task is obtained before the cancellation and input checks, so the factory is
                // called even when the run ends early.
                var task = _taskFactory.GetTask(_logger);

                _logger.Normal(0, $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: stress input: stressSeconds={input?.stressSeconds}, graphicsName={input?.graphicsName}");

                // Checked before input validation, so a cancelled run with null input is reported
                // as cancelled rather than invalid.
                if (effectiveToken.IsCancellationRequested)
                {
                    _logger.Notify(0, "VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: cancellation requested before execution.");
                    var cancelledReturn = returnCodeMapper.MapReturnCode("PASS");
                    overallDiagnosticResponse = new GPUStressOverallDiagnosticResponse(
                        gpuMetaData,
                        startTime,
                        DateTime.UtcNow,
                        StatusId.DiagTests_Cancelled,
                        Convert.ToInt32(cancelledReturn.Code),
                        cancelledReturn.Description
                    );
                    response.StatusId = StatusId.DiagTests_Cancelled;
                    response.TaskMetaData = gpuMetaData;
                    response.StartTime = startTime;
                    await PopulateIDsAndSendEvent(cancelledReturn, response, encoder).ConfigureAwait(false);
                    return new GPUStressDiagnosis(gpuMetaData, taskResponses, overallDiagnosticResponse);
                }

                // A null input or stressSeconds of zero or less is rejected; for example
                // stressSeconds = 0 maps "InvalidTestParameters", with CorruptedTestState on the
                // overall response and DiagTests_Aborted on the task response.
                if (input == null || input.stressSeconds <= 0)
                {
                    _logger.Error(0, input != null
                        ? $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: invalid stress input: stressSeconds={input.stressSeconds}"
                        : "VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: invalid stress input: input is null");
                    var invalidReturn = returnCodeMapper.MapReturnCode("InvalidTestParameters");
                    overallDiagnosticResponse = new GPUStressOverallDiagnosticResponse(
                        gpuMetaData,
                        startTime,
                        DateTime.UtcNow,
                        StatusId.CorruptedTestState,
                        Convert.ToInt32(invalidReturn.Code),
                        invalidReturn.Description
                    );
                    response.StatusId = StatusId.DiagTests_Aborted;
                    response.TaskMetaData = gpuMetaData;
                    response.StartTime = startTime;
                    await PopulateIDsAndSendEvent(invalidReturn, response, encoder).ConfigureAwait(false);
                    return new GPUStressDiagnosis(gpuMetaData, taskResponses, overallDiagnosticResponse);
                }

                _logger.Normal(0, "VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: executing task");
                // The task's own response replaces the placeholder, carrying its result code,
                // status and GpuData.
                response = await task.ExecuteAsync(effectiveToken, progress, input).ConfigureAwait(false);

                // Check if power transition was detected during execution
                if (powerMonitor != null && powerMonitor.WasTransitionDetected)
                {
                    _logger.Warn(0, $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: power transition detected. Suspended {powerMonitor.SuspendedAtUtc:o} to {powerMonitor.ResumedAtUtc:o}");
                    var invalidReturn = returnCodeMapper.MapReturnCode("PASS");
                    invalidReturn.Description = "GPU stress test marked invalid - system suspend/hibernate detected during active test phase.";

                    overallDiagnosticResponse = new GPUStressOverallDiagnosticResponse(
                        gpuMetaData,
                        startTime,
                        DateTime.UtcNow,
                        StatusId.DiagTests_Cancelled,
                        Convert.ToInt32(invalidReturn.Code),
                        invalidReturn.Description
                    );
                    response.StatusId = StatusId.DiagTests_Cancelled;
                    response.TaskMetaData = gpuMetaData;
                    response.StartTime = startTime;
                    await PopulateIDsAndSendEvent(invalidReturn, response, encoder).ConfigureAwait(false);
                    return new GPUStressDiagnosis(gpuMetaData, taskResponses, overallDiagnosticResponse);
                }

                // Valid execution path
                ExtractAndSetDuid(response);

                // Added before mapping so the response appears in the diagnosis even if a later
                // step throws, although the catch path then returns a fresh empty list.
                taskResponses.Add(response);
                // The task's numeric ResultCode is turned into a string, resolved to a local code
                // by ReturnCodeMapper2, and then mapped to a ReturnCode.
                var returnResult = returnCodeMapper.MapReturnCode(ReturnCodeMapper2.ResolveLocalCode(response.ResultCode.ToString()));
                // Captured before ConfigureFailure overwrites ResultCode with the mapped code, so
                // the event receives the task's raw code string.
                var passOrFail = response.ResultCode.ToString();

                ConfigureFailure(response, returnResult);

                var versionInfo = VideoConsts.CreateWinDiagsVersionInfo(VideoConsts.WinDiagsVideoTestType.MediaStressTest);
                var diagnosticID = new DiagnosticID(_logger, response, returnResult, encoder, versionInfo, appMetaData);
                await diagnosticID.PopulateIDs().ConfigureAwait(false);

                ConfigureFailure(response, returnResult, diagnosticID);

                _logger.Normal(0, $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: GPU stress run resultCode={response.ResultCode}");

                // The event carries the DUID found above and is also stored on the response before
                // it is sent.
                var eventEntry = new EventEntry135(response, appMetaData, systemInformation, diagnosticID, returnResult.WinDiagsCode, passOrFail, StringTable.GetText44(), response.DUID);
                response.Event = eventEntry;
                // A telemetry failure is logged and not rethrown, so the diagnosis is still
                // returned.
                try
                {
                    await _eventWriter.WriteEventAsync(eventEntry.GetPayload()).ConfigureAwait(false);
                    _logger.Normal(0, $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: telemetry event sent successfully DUID = {response.DUID}");
                }
                catch (Exception ex)
                {
                    _logger.Error(0, $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: error sending telemetry event: {ex.Message}");
                }
                returnResult = null;
                passOrFail = null;
                diagnosticID = null;
                endTime = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                _logger.Error(0, $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: error: {ex.Message}");
                var errorReturn = returnCodeMapper.MapReturnCode("PASS");
                overallDiagnosticResponse = new GPUStressOverallDiagnosticResponse(
                    gpuMetaData,
                    startTime,
                    DateTime.UtcNow,
                    StatusId.DiagTests_Cancelled,
                    Convert.ToInt32(errorReturn.Code),
                    errorReturn.Description
                );
                response.StatusId = StatusId.DiagTests_Cancelled;
                await PopulateIDsAndSendEvent(errorReturn, response, encoder).ConfigureAwait(false);
                // A new empty list is returned here, discarding any response already added to
                // taskResponses.
                return new GPUStressDiagnosis(gpuMetaData, new List<ITaskResponse>(), overallDiagnosticResponse);
            }
            finally
            {
                // Runs on early returns as well; Reset precedes Dispose, and cleanup exceptions
                // are swallowed so they cannot replace the result being returned.
                if (powerMonitor != null)
                {
                    try
                    {
                        powerMonitor.Reset();
                        powerMonitor.Dispose();
                        _logger.Normal(0, "VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: Power transition monitoring detached.");
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn(0, $"VideoBL.DecoupledGPUStressDiagnostic.DiagnoseAsync: Power monitor cleanup exception (ignoring): {ex.Message}");
                    }
                }
                if (powerLinkedToken != null) { powerLinkedToken.Dispose(); }
            }

            // Only the normal path reaches this point; the overall response is built from the
            // collected task responses and the recorded end time.
            overallDiagnosticResponse = new GPUStressOverallDiagnosticResponse(
                gpuMetaData,
                startTime,
                endTime,
                taskResponses
            );

            return new GPUStressDiagnosis(gpuMetaData, taskResponses, overallDiagnosticResponse);
        }

        /// <summary>
        /// Shared by the early-exit and catch paths: stamps the end time, applies the code,
        /// generates IDs, applies them, and sends the event. It passes StringTable.GetText44() in
        /// both text slots where the normal path passes the raw result code. An exception from
        /// PopulateIDs is not caught here; on the early-exit paths it reaches DiagnoseAsync's catch
        /// block.
        /// </summary>
        private async Task PopulateIDsAndSendEvent(ReturnCode rCode, GPUStressTaskResponse response, IWinDiagsEncoder encoder)
        {
            ConfigureFailure(response, rCode, null);
            response.TaskMetaData = gpuMetaData;
            response.EndTime = DateTime.UtcNow;

            var versionInfo = VideoConsts.CreateWinDiagsVersionInfo(VideoConsts.WinDiagsVideoTestType.MediaStressTest);
            var diagnosticID = new DiagnosticID(_logger, response, rCode, encoder, versionInfo, appMetaData);
            await diagnosticID.PopulateIDs().ConfigureAwait(false);
            ConfigureFailure(response, rCode, diagnosticID);

            var eventEntry = new EventEntry135(response, appMetaData, systemInformation, diagnosticID, rCode.WinDiagsCode, StringTable.GetText44(), StringTable.GetText44(), response.DUID);
            // Send failures are logged without the exception detail and not rethrown.
            try
            {
                await _eventWriter.WriteEventAsync(eventEntry.GetPayload()).ConfigureAwait(false);
                _logger.Normal(0, "VideoBL.DecoupledGPUStressDiagnostic.PopulateIDsAndSendEvent: telemetry event sent successfully");
            }
            catch (Exception)
            {
                _logger.Error(0, "VideoBL.DecoupledGPUStressDiagnostic.PopulateIDsAndSendEvent: telemetry event send failed");
            }
        }
    }

    /// <summary>
    /// Aggregated GPU diagnosis output.
    /// </summary>
    public class GPUStressDiagnosis : IDiagnosis
    {
        /// <summary>
        /// These initial values only survive the parameterless constructor; the other constructor
        /// replaces all three with whatever it is given, null included.
        /// </summary>
        public ITaskMetaData DiagnosticMetaData { get; } = new GPUStressDiagnosticMetaData();

        public IList<ITaskResponse> TaskResponses { get; } = new List<ITaskResponse>();

        public ITaskResponse OverallDiagnosticResponse { get; } = new DefaultTaskResponse(new GPUStressDiagnosticMetaData());

        public GPUStressDiagnosis(
            ITaskMetaData metaData,
            IList<ITaskResponse> taskResponses,
            ITaskResponse overallResponse)
        {
            DiagnosticMetaData = metaData;
            TaskResponses = taskResponses;
            OverallDiagnosticResponse = overallResponse;
        }

        /// <summary>
        /// Leaves the defaults: fresh metadata, an empty response list and a default overall
        /// response.
        /// </summary>
        public GPUStressDiagnosis() { }
    }
}
