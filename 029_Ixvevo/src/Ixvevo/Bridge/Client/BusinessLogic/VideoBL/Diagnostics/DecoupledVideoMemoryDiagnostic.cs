/*
 * Runs a video memory check through a task from an injected factory, links cancellation to a power
 * state monitor, and turns the outcome into a diagnosis and a telemetry event. DiagnoseAsync ends
 * in one of four ways: cancelled before start, power transition during the task, normal
 * completion, or exception. The cancelled, power and exception paths build an Error overall
 * response and hand the task response to SendTelemetry. That method maps the return code onto the
 * response, fills pass/fail IDs through DiagnosticID and writes an EventEntry135 payload. The
 * normal path does these steps inline, then lets VideoMemoryOverallDiagnosticResponse derive the
 * overall status from the collected task responses.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Reflection;
using CDXCore;
using CDXCore.Interfaces;
using CDXCore.BaseClasses;
using CDXCore.PowerTransitionDetection;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Utils.Logging;
using CDXCore.Exceptions;
using System.Linq;
using CodeMapping;


namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL.Diagnostics
{
    public class DecoupledVideoMemoryDiagnostic : ICDXDiagnostic<DecoupledVideoMemoryDiagnostic.VideoMemoryDiagnosis,object, DecoupledVideoMemoryDiagnostic.VideoMemoryDiagnosticMetaData>
    {
        

        /// <summary>
        /// The logger is used with null-conditional calls throughout, so a null logger silences
        /// output without failing the run.
        /// </summary>
        private ILogger _logger;
        private IVideoMemoryTaskFactory _taskFactory;
        private readonly IEventWriter _eventWriter;
        /// <summary>
        /// Read only when the run is cancelled before the task starts, to take the first device's
        /// DUID. It stays null under the three-argument constructor.
        /// </summary>
        private IList<IDevice> _devices;
        /// <summary>
        /// Created once per instance and shared by every DiagnosticID and EventEntry135 this
        /// instance builds, on every path.
        /// </summary>
        private IAppMetaData appMetaData = new AppMetaData();
        private ISystemInformation systemInformation = new SystemInformation();

        /// <summary>
        /// A call with exactly three arguments binds here rather than to the overload with an
        /// optional devices parameter, so _devices is left null. The pre-cancel path copes through
        /// its null-conditional lookup.
        /// </summary>
        public DecoupledVideoMemoryDiagnostic(ILogger logger, IEventWriter eventWriter, IVideoMemoryTaskFactory factory)
        {
            this._logger = logger;           
            this._eventWriter = eventWriter;
            this._taskFactory = factory;
            this._logger?.Normal(0, "DecoupledVideoMemoryDiagnostic: created without explicit devices", "DecoupledVideoMemoryDiagnostic");
        }

        /// <summary>
        /// A null devices argument becomes an empty list, so FirstOrDefault yields null and the
        /// DUID falls back to BoardTypeNA.
        /// </summary>
        public DecoupledVideoMemoryDiagnostic(ILogger logger, IEventWriter eventWriter, IVideoMemoryTaskFactory factory, IList<IDevice>? devices = null)
        {
            this._logger = logger;           
            this._eventWriter = eventWriter;
            this._taskFactory = factory;
            this._logger?.Normal(0, "DecoupledVideoMemoryDiagnostic: created with explicit devices", "DecoupledVideoMemoryDiagnostic");
            this._devices = devices ?? new List<IDevice>();
        }

        /// <summary>
        /// Each access returns a new instance, but every member has a fixed value, so instances are
        /// interchangeable.
        /// </summary>
        public VideoMemoryDiagnosticMetaData MetaData => new VideoMemoryDiagnosticMetaData();

        public async Task<VideoMemoryDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, object? input)
        {
            _logger?.Normal(0, "DecoupledVideoMemoryDiagnostic: Starting video memory diagnostic execution phase", "DecoupledVideoMemoryDiagnostic");

            DateTime diagnosticStartTime = DateTime.UtcNow;
            // Only the normal path moves this forward. Early and exception paths stamp
            // DateTime.UtcNow directly into their own overall responses.
            DateTime diagnosticEndTime = DateTime.UtcNow;

            // Stays empty on the cancelled and power-transition paths. Only a task that completes
            // without a detected transition is added.
            IList<ITaskResponse> taskResponses = new List<ITaskResponse>();
            ITaskResponse overallDiagnosticResponse = new TaskResponse();
            // Pre-built so the exception path has a response to send even when the task threw
            // before returning one. In that case it keeps its BoardTypeNA defaults.
            VideoMemoryTaskResponse videoMemoryTaskResponse = new VideoMemoryTaskResponse();
            ITranslationManager translationManager = new TranslationManager();
            IReturnCodeMapper returnCodeMapper = new CDXResourceMapper(translationManager, DiagnosticModule.LocalAssetViewer);
            string failID;
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);
            // Both are nullable so the finally block disposes only what was actually created.
            IPowerStateMonitor? powerMonitor = null;
            CancellationTokenSource? linkedCts = null;

            try
            {
                // Create linked cancellation source for power monitoring
                linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                try
                {
                    // The monitor is assigned before linking. If LinkCancellationSource throws,
                    // powerMonitor remains non-null, is still checked after the task and is
                    // disposed in finally, while the task runs on the caller's token alone.
                    powerMonitor = new PowerStateMonitor();
                    powerMonitor.LinkCancellationSource(linkedCts);
                    _logger?.Normal(0, "DecoupledVideoMemoryDiagnostic: Power state monitoring enabled", "DecoupledVideoMemoryDiagnostic");
                }
                catch (Exception pmEx)
                {
                    _logger?.Warn(0, $"DecoupledVideoMemoryDiagnostic: Failed to initialize power monitoring: {pmEx.Message}", "DecoupledVideoMemoryDiagnostic");
                    linkedCts?.Dispose();
                    linkedCts = null;
                }

                // Falls back to the caller's token when monitor setup failed and the linked source
                // was discarded.
                CancellationToken effectiveToken = linkedCts?.Token ?? cancellationToken;
                // The task is obtained even when the run turns out to be cancelled, though it is
                // not executed then.
                var task = _taskFactory.GetTask(_logger);
                _logger?.Normal(0, $"DecoupledVideoMemoryDiagnostic: Input data: {input}", "DecoupledVideoMemoryDiagnostic");

                // Check for cancellation before execution
                if (effectiveToken.IsCancellationRequested)
                {
                    _logger?.Notify(0, "DecoupledVideoMemoryDiagnostic: Diagnostic cancelled before execution", "DecoupledVideoMemoryDiagnostic");
                    var cancelRet = returnCodeMapper.MapReturnCode(VideoConsts.RunAborted);
                    overallDiagnosticResponse = new VideoMemoryOverallDiagnosticResponse(
                        MetaData,
                        diagnosticStartTime,
                        DateTime.UtcNow,
                        StatusId.Error,
                        Convert.ToInt32(cancelRet.Code),
                        cancelRet.Description
                    );
                    // With no devices (or a null list), the DUID becomes BoardTypeNA.
                    videoMemoryTaskResponse.DUID = _devices?.FirstOrDefault()?.DUID ?? VideoConsts.BoardTypeNA;
                    videoMemoryTaskResponse.StatusId = StatusId.Error;
                    videoMemoryTaskResponse.TaskMetaData = MetaData;
                    videoMemoryTaskResponse.StartTime = diagnosticStartTime;
                    
                    await SendTelemetry(cancelRet, videoMemoryTaskResponse, encoder);
                    return new VideoMemoryDiagnosis(MetaData, taskResponses, overallDiagnosticResponse);
                }

                _logger?.Normal(0, "DecoupledVideoMemoryDiagnostic: Invoking video memory task execution", "DecoupledVideoMemoryDiagnostic");
                videoMemoryTaskResponse = await task.ExecuteAsync(effectiveToken, progress, input);
                
                // Check for a power transition detected during execution
                if (powerMonitor?.WasTransitionDetected == true)
                {
                    _logger?.Warn(0, $"DecoupledVideoMemoryDiagnostic: Power simulation detected - Suspend: {powerMonitor.SuspendedAtUtc:O}, Resume: {powerMonitor.ResumedAtUtc:O}", "DecoupledVideoMemoryDiagnostic");
                    
                    var suspendRet = returnCodeMapper.MapReturnCode(VideoConsts.RunAborted);
                    // The mapped RunAborted code is kept, but its description is replaced with
                    // transition-specific text.
                    suspendRet.Description = "Video memory diagnostic aborted due to simulated suspend/resume transition";
                    
                    overallDiagnosticResponse = new VideoMemoryOverallDiagnosticResponse(
                        MetaData,
                        diagnosticStartTime,
                        DateTime.UtcNow,
                        StatusId.Error,
                        Convert.ToInt32(suspendRet.Code),
                        suspendRet.Description
                    );
                    
                    // The DUID and result data that the task returned are kept. Only status,
                    // metadata and start time are overwritten before SendTelemetry fills the rest.
                    videoMemoryTaskResponse.StatusId = StatusId.Error;
                    videoMemoryTaskResponse.TaskMetaData = MetaData;
                    videoMemoryTaskResponse.StartTime = diagnosticStartTime;
                    
                    await SendTelemetry(suspendRet, videoMemoryTaskResponse, encoder);
                    return new VideoMemoryDiagnosis(MetaData, taskResponses, overallDiagnosticResponse);
                }

                taskResponses.Add(videoMemoryTaskResponse);

                int resultCode = videoMemoryTaskResponse.ResultCode;

                // The task's numeric result goes through ReturnCodeMapper2 to a local code, then
                // through the mapper. failID keeps the raw code string for the event.
                var returnCode = returnCodeMapper.MapReturnCode(ReturnCodeMapper2.ResolveLocalCode(resultCode.ToString()));
                failID = resultCode.ToString();

                SetPassFailIds(videoMemoryTaskResponse, returnCode);

                var wdviock = VideoConsts.CreateWinDiagsVersionInfo(VideoConsts.WinDiagsVideoTestType.VideoMemoryCheck);

                SetPassFailIds(videoMemoryTaskResponse, returnCode);

                wdviock = VideoConsts.CreateWinDiagsVersionInfo(VideoConsts.WinDiagsVideoTestType.VideoMemoryCheck);
                // Built after SetPassFailIds has overwritten ResultCode and ResultDescription with
                // the mapped values, so DiagnosticID sees the mapped code rather than the task's
                // raw one.
                DiagnosticID diagnosticId = new DiagnosticID(this._logger, videoMemoryTaskResponse, returnCode, encoder, wdviock, appMetaData);

                await diagnosticId.PopulateIDs();

                // PassId and FailId can only be copied after PopulateIDs has filled them.
                SetPassFailIds(videoMemoryTaskResponse, returnCode, diagnosticId);

                _logger?.Normal(0, $"DecoupledVideoMemoryDiagnostic: Generating event telemetry: {videoMemoryTaskResponse}", "DecoupledVideoMemoryDiagnostic");

                ITelemetryEvent e = new EventEntry135(videoMemoryTaskResponse, appMetaData, systemInformation,
                    diagnosticId, returnCode.WinDiagsCode, failID, VideoConsts.BoardTypeNA, videoMemoryTaskResponse.DUID);
                // The event is attached to the response before writing, so callers can see it even
                // if the write fails.
                videoMemoryTaskResponse.Event = e;

                // A failed write is only logged. The diagnosis is still completed and returned
                // normally.
                try
                {
                    await _eventWriter.WriteEventAsync(e.GetPayload());
                    _logger?.Normal(0, $"DecoupledVideoMemoryDiagnostic: Event telemetry written successfully for device {videoMemoryTaskResponse.DUID}", "DecoupledVideoMemoryDiagnostic");
                }
                catch (Exception ex)
                {
                    _logger?.Error(0, $"DecoupledVideoMemoryDiagnostic: Failed to write event for DUID {videoMemoryTaskResponse.DUID}: {ex.Message}", "DecoupledVideoMemoryDiagnostic");
                }

                // Stamped after the event write, so the overall duration includes telemetry time.
                diagnosticEndTime = DateTime.UtcNow;

                returnCode = null;
                failID = null;
                diagnosticId = null;
            }
            catch (Exception ex)
            {
                _logger?.Error(0, $"DecoupledVideoMemoryDiagnostic: Failed to execute - Error message: {ex.Message}", "DecoupledVideoMemoryDiagnostic");

                // Built directly rather than through the mapper, using RunAborted for the code
                // fields and InternalError in the fifth position.
                var retCode = new ReturnCode("Failed to Execute - Internal Error",
                    VideoConsts.RunAborted,
                    VideoConsts.RunAborted,
                    VideoConsts.RunAborted,
                    VideoConsts.InternalError,
                    VideoConsts.BoardTypeNA);

                overallDiagnosticResponse = new VideoMemoryOverallDiagnosticResponse(
                    MetaData,
                    diagnosticStartTime,
                    DateTime.UtcNow,
                    StatusId.Error,
                    Convert.ToInt32(retCode.Code),
                    retCode.Description
                );

                // Only the status is set here. SendTelemetry fills result code, description,
                // metadata, end time and IDs.
                videoMemoryTaskResponse.StatusId = StatusId.Error;
                await SendTelemetry(retCode, videoMemoryTaskResponse, encoder);

                return new VideoMemoryDiagnosis(MetaData, new List<ITaskResponse>(), overallDiagnosticResponse);
            }
            finally
            {
                // Runs for every return, including the early ones. Exceptions from Reset or
                // Dispose are discarded, and the linked source is disposed after the monitor.
                if (powerMonitor != null)
                {
                    try
                    {
                        powerMonitor.Reset();
                        powerMonitor.Dispose();
                        _logger?.Normal(0, "DecoupledVideoMemoryDiagnostic: Power monitoring cleaned up", "DecoupledVideoMemoryDiagnostic");
                    }
                    catch (Exception) { }
                }
                linkedCts?.Dispose();
            }

            // Reached only by the normal path. The overall status is derived from taskResponses
            // instead of being passed in.
            overallDiagnosticResponse = new VideoMemoryOverallDiagnosticResponse(
                MetaData,
                diagnosticStartTime,
                diagnosticEndTime,
                taskResponses
            );

            return new VideoMemoryDiagnosis(MetaData, taskResponses, overallDiagnosticResponse);
        }



        /// <summary>
        /// The parameterless constructor keeps the default metadata, an empty list and a
        /// DefaultTaskResponse. The other constructor replaces all three.
        /// </summary>
        public class VideoMemoryDiagnosis : IDiagnosis
        {
            public ITaskMetaData DiagnosticMetaData { get; } = new VideoMemoryDiagnosticMetaData();
            public IList<ITaskResponse> TaskResponses { get; } = new List<ITaskResponse>();
            public ITaskResponse OverallDiagnosticResponse { get; } = new DefaultTaskResponse(new VideoMemoryDiagnosticMetaData());

            public VideoMemoryDiagnosis(ITaskMetaData metaData, IList<ITaskResponse> taskResponses, ITaskResponse _OverallDiagnosticResponse)
            {
                this.DiagnosticMetaData = metaData;
                this.TaskResponses = taskResponses;
                this.OverallDiagnosticResponse = _OverallDiagnosticResponse;
            }
            public VideoMemoryDiagnosis()
            {

            }

        }

        /// <summary>
        /// Has two constructors: one takes an explicit status and code, as the early paths use; the
        /// other derives both from a list of task responses.
        /// </summary>
        public class VideoMemoryOverallDiagnosticResponse : ITaskResponse
        {
            public ITaskMetaData TaskMetaData { get; }
            public DateTime StartTime { get; }
            public DateTime EndTime { get; }
            public int ResultCode { get; }
            public string ResultDescription { get; }
            public StatusId StatusId { get; }

            public VideoMemoryOverallDiagnosticResponse(ITaskMetaData meta, DateTime start, DateTime stop, StatusId status, int resultCode, string resultDescription)
            {
                this.TaskMetaData = meta;
                this.StartTime = start;
                this.EndTime = stop;
                this.StatusId = status;
                this.ResultCode = resultCode;
                this.ResultDescription = resultDescription;
            }


            /// <summary>
            /// Integer division keeps the leading digits. For example, 208000123 / 1000000 = 208,
            /// while any code below 1,000,000 gives 0 and matches none of the checks.
            /// </summary>
            private static int ExtractBaseResultCode(int resultCode)
            {
                return resultCode / 1000000;
            }

            /// <summary>
            /// Status priority is all-fail, then any N/A, then any cancelled, then passed.
            /// </summary>
            public VideoMemoryOverallDiagnosticResponse(ITaskMetaData meta, DateTime start, DateTime stop, IList<ITaskResponse>? taskResponses = null)
            {
                this.TaskMetaData = meta;
                this.StartTime = start;
                this.EndTime = stop;

                // Handle null task responses
                if (taskResponses == null)
                {
                    taskResponses = new List<ITaskResponse>();
                }

                // All responses are VidmemFail (208) - highest priority failure
                bool hasVidmemFail = taskResponses.Any() && taskResponses.All(r => r != null && ExtractBaseResultCode(r.ResultCode) == 208);

                // Has VidmemNA (808) - N/A (takes precedence over other issues)
                bool hasVidmemNA = taskResponses.Any(r => r != null && ExtractBaseResultCode(r.ResultCode) == 808);

                // Has Cancelled (708)
                bool hasCancelled = taskResponses.Any(r => r != null && ExtractBaseResultCode(r.ResultCode) == 708);

                // Determine overall status based on task responses
                StatusId statusId;
                if (hasVidmemFail)
                {
                    statusId = StatusId.Failed;
                }
                else if (hasVidmemNA)
                {
                    statusId = StatusId.NA;
                }
                else if (hasCancelled)
                {
                    statusId = StatusId.Cancelled;
                }
                else
                {
                    // Responses with codes outside 208, 808 and 708 passed; a list with no
                    // responses ends up NA, the same status as an explicit 808.
                    statusId = taskResponses.Any() ? StatusId.Passed : StatusId.NA;
                }

                // Get result code and description from OverallVideoResultCodes, which lists only
                // the non-passing statuses; Passed and NA get code 0 and no description.
                var overallResult = OverallVideoResultCodes.Values.GetValueOrDefault(statusId);
                ResultCode = overallResult.Item1;
                ResultDescription = overallResult.Item2;
                StatusId = statusId; // Store the StatusId directly
            }
        }

        /// <summary>
        /// Properties are settable because DiagnoseAsync and SendTelemetry overwrite status, codes,
        /// metadata, times and IDs after the task returns.
        /// </summary>
        public class VideoMemoryTaskResponse : ITaskResponse
        {
            public VideoMemoryTaskResponse()
            {
            }


            public VideoMemoryTaskResponse(ITaskMetaData meta, DateTime start, DateTime stop,
                StatusId status, int resultCode, string resultDescription, VideoMemoryTaskResult result, string passId = "", string failId = "", ITelemetryEvent eventData = null, string duid = "")
            {
                TaskMetaData = meta;
                StartTime = start;
                EndTime = stop;
                StatusId = status;
                // An explicit duid wins, then result.VideoData.DUID, then an empty string. So this
                // constructor never leaves the BoardTypeNA property default; duid "" with a null
                // result gives "".
                DUID = string.IsNullOrEmpty(duid) ? result?.VideoData?.DUID ?? string.Empty : duid;
                ResultCode = resultCode;
                ResultDescription = resultDescription;
                PassId = passId;
                FailId = failId;
                // A null result is replaced so VideoMemoryTaskResult is never null after this
                // constructor.
                VideoMemoryTaskResult = result ?? new VideoMemoryTaskResult();
                Event = eventData;
            }
            
            /// <summary>
            /// The BoardTypeNA defaults on this and the Id properties survive only under the
            /// parameterless constructor.
            /// </summary>
            public string DUID { get; set; } = VideoConsts.BoardTypeNA;
            public ITaskMetaData TaskMetaData { get; set; }
            public DateTime StartTime { get; set; }
            public DateTime EndTime { get; set; }
            public int ResultCode { get; set; }
            public string ResultDescription { get; set; }
            public StatusId StatusId { get; set; }
            public VideoMemoryTaskResult VideoMemoryTaskResult { get; set; } = new();
            public string PassId { get; set; } = VideoConsts.BoardTypeNA;
            public string FailId { get; set; } = VideoConsts.BoardTypeNA;
            public ITelemetryEvent Event { get; set; }
           
        }


        /// <summary>
        /// Every member is constant within a process. The version falls back to 1.0.0 when the
        /// assembly reports none.
        /// </summary>
        public class VideoMemoryDiagnosticMetaData : ITaskMetaData
        {
            public string TaskName => "TaskName";

            public string TaskDescription => "TaskDescription";



            public Guid TaskGuid => new Guid("{B21DFA36-EF12-4998-8AE3-216434B30346}");

            public Version TaskVersion => Assembly.GetExecutingAssembly().GetName().Version ?? new Version(1, 0, 0);
        }

        /// <summary>
        /// Without a diagnosticId, only the result code and description are copied. Callers
        /// therefore run it once before PopulateIDs, so DiagnosticID sees the mapped code, and once
        /// after, to copy PassID and FailID.
        /// </summary>
        private void SetPassFailIds(VideoMemoryTaskResponse response, ReturnCode rCode, CDXCore.BaseClasses.DiagnosticID? diagnosticId = null)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;

            if (diagnosticId != null)
            {
                response.PassId = diagnosticId.PassID;
                response.FailId = diagnosticId.FailID;
            }
        }

        /// <summary>
        /// Follows the same sequence as the normal path: map codes, set metadata and end time,
        /// populate IDs, copy them, then build and write the event. BoardTypeNA stands in for the
        /// fail-ID and board arguments, and the event is not stored on response.Event.
        /// </summary>
        private async Task SendTelemetry(ReturnCode rCode, VideoMemoryTaskResponse response, IWinDiagsEncoder encoder)
        {
            SetPassFailIds(response, rCode);
            response.TaskMetaData = MetaData;
            response.EndTime = DateTime.UtcNow;

            var wdviock = VideoConsts.CreateWinDiagsVersionInfo(VideoConsts.WinDiagsVideoTestType.VideoMemoryCheck);

            var diagnosticId = new DiagnosticID(this._logger, response, rCode, encoder, wdviock, appMetaData);

            await diagnosticId.PopulateIDs();
            SetPassFailIds(response, rCode, diagnosticId);

            var eventEntry = new EventEntry135(
                response,
                appMetaData, systemInformation,
                diagnosticId,
                rCode.WinDiagsCode,
                VideoConsts.BoardTypeNA,
                VideoConsts.BoardTypeNA, response.DUID);

            // Only the write is guarded. Exceptions from ID population or event building
            // propagate. When this is called from DiagnoseAsync's catch block, they leave that
            // method after its finally block runs.
            try
            {
                await _eventWriter.WriteEventAsync(eventEntry.GetPayload());

                _logger?.Normal(0, $"DecoupledVideoMemoryDiagnostic: Telemetry sent for DUID {response.DUID}", "DecoupledVideoMemoryDiagnostic");
            }
            catch (Exception ex)
            {
                _logger?.Error(0, $"DecoupledVideoMemoryDiagnostic: Failed to send telemetry for DUID {response.DUID}: {ex.Message}", "DecoupledVideoMemoryDiagnostic");
            }
        }

    }

}
