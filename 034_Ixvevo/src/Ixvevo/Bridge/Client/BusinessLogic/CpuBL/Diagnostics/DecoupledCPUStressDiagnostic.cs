/*
 * Runs a factory-supplied CPU stress task and wraps its outcome in a CPUStressDiagnosis, writing
 * one telemetry event per run. DiagnoseAsync links the caller's token with a power-state monitor
 * so a suspend/resume can cancel the run. Prior cancellation, invalid input, a detected power
 * transition and any exception each map a return code and go through the async
 * PopulateFieldsAndEmitEvents helper, which fills the response, builds pass/fail IDs and writes
 * the event. Only the successful path adds the task response to the returned list and emits its
 * own event. CPUStressDiagnosis carries the metadata, task responses and overall response.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using CDXCore.PowerTransitionDetection;
using IXVEVO.CDX.Utils.MgrTran;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using IXVEVO.Vision.Utils.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using App.Text;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics {
    /// <summary>
    /// CPU_BL \CPU_BL\Diagnostics\DecoupledCPUStressDiagnostic.cs
    /// </summary>
    public class DecoupledCPUStressDiagnostic : ICDXDiagnostic<CPUStressDiagnosis, CPUStressTestInput, ITaskMetaData> {
        private ILogger _logger;
        private ICPUStressTaskFactory _taskFactory;
        private readonly IEventWriter _eventWriter;

        /// <summary>
        /// Created once per instance and passed to every DiagnosticID and EventEntry135 this
        /// instance builds.
        /// </summary>
        private IAppMetaData appMetaData = new AppMetaData();
        private ISystemInformation systemInformation = new SystemInformation();

        public DecoupledCPUStressDiagnostic(ILogger logger, IEventWriter eventWriter, ICPUStressTaskFactory factory) {
            _logger = logger;
            _eventWriter = eventWriter;
            _taskFactory = factory;

            _logger?.Normal(0, Resources.StringTable.GetString164(), Resources.StringTable.GetString157());
        }

        /// <summary>
        /// Returns a new metadata object on every access, so each response and diagnosis gets its
        /// own instance.
        /// </summary>
        public CPUStressDiagnosticMetaData cstMetaData { get { return new CPUStressDiagnosticMetaData(); } }

        public ITaskMetaData MetaData => throw new NotImplementedException();

        /// <summary>
        /// <see cref="CDXCore\Interfaces\ICDXDiagnostic.cs"/>
        /// </summary>
        public async Task<CPUStressDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, CPUStressTestInput cstInput) {
            _logger.Normal(0, Resources.StringTable.GetString219(), Resources.StringTable.GetString157());

            DateTime diagStartTime = DateTime.UtcNow;
            // Stays at this value unless the task completes normally; it is reassigned only at the
            // end of the success path and read only when building the final overall response.
            DateTime diagEndTime = DateTime.UtcNow;

            // Filled only on the success path; every early return hands back an empty list.
            IList<ITaskResponse> taskResponses = new List<ITaskResponse>();
            ITaskResponse overallResponse = new TaskResponse();

            // Placeholder response used by the early exits; on the normal path it is replaced by
            // the object the task returns.
            CPUStressTaskResponse response = new CPUStressTaskResponse();

            ITranslationManager tranManager = new TranslationManager();
            IReturnCodeMapper returnCodeMapper = new CDXResourceMapper(tranManager, DiagnosticModule.CPU);
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);
            IPowerStateMonitor powerMonitor = null;
            CancellationTokenSource? transitionCts = null;

            try
            {
                // Cancelling the caller's token also cancels this source, while the power monitor
                // can cancel this source without touching the caller's token.
                transitionCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

                // Add power state monitoring BEFORE executing tests
                try
                {
                    powerMonitor = new PowerStateMonitor();
                    powerMonitor.LinkCancellationSource(transitionCts);
                    _logger.Normal(0, Resources.StringTable.GetString220(), Resources.StringTable.GetString157());
                }
                catch (Exception ex)
                {
                    // If the PowerStateMonitor constructor succeeded but linking threw,
                    // powerMonitor stays non-null, so it is still checked after the task and
                    // cleaned up in finally.
                    _logger.Warn(0, Resources.StringTable.GetString189() + ex.Message, Resources.StringTable.GetString157());
                    // Continue without power monitoring if it fails
                    transitionCts?.Dispose();
                    transitionCts = null;
                }

                // Falls back to the caller's token when monitoring could not be set up.
                CancellationToken effectiveToken = transitionCts?.Token ?? cancellationToken;
                
                // Execute CPU stress test
                ICDXTask<CPUStressTestInput, CPUStressTaskResponse, ITaskMetaData>? currentTask = _taskFactory.GetTask(_logger);
                _logger.Normal(0, $"{Resources.StringTable.GetString190()}{cstInput}", Resources.StringTable.GetString157());

                // Cancellation is checked only once here, before the task runs; cancellation
                // during the run is left to the task.
                if (effectiveToken.IsCancellationRequested)
                {
                    _logger.Notify(0, Resources.StringTable.GetString221(), Resources.StringTable.GetString157());
                    var cancelledReturnCode = returnCodeMapper.MapReturnCode(Resources.StringTable.GetString29());
                    overallResponse = new CPUStressOverallDiagnosticResponse(
                        (ITaskMetaData)this.cstMetaData,
                        diagStartTime,
                        DateTime.UtcNow,
                        StatusId.OperationCancelled,
                        Convert.ToInt32(cancelledReturnCode.Code),
                        cancelledReturnCode.Description
                    );
                    // The placeholder response only feeds the emitted event; it is not added to
                    // taskResponses.
                    response.StatusId = StatusId.OperationCancelled;
                    response.TaskMetaData = cstMetaData;
                    response.StartTime = diagStartTime;
                    await PopulateFieldsAndEmitEvents(cancelledReturnCode, response, encoder);
                    return new CPUStressDiagnosis(cstMetaData, taskResponses, overallResponse);
                }
                else
                {
                    // Validate input before calling task
                    if (cstInput == null || cstInput.coreCount <= 0)
                    {
                        // Distinguishes the two invalid cases for the log; for example coreCount 0
                        // or -1 logs the value, and both cases end with StatusId.InvalidInput.
                        if (cstInput == null)
                        {
                            _logger.Error(0, Resources.StringTable.GetString192(), Resources.StringTable.GetString157());
                        }
                        else
                        {
                            _logger.Error(0, $"{Resources.StringTable.GetString193()}{cstInput.coreCount}", Resources.StringTable.GetString157());
                        }
                        
                        var invalidReturnCode = returnCodeMapper.MapReturnCode(Resources.StringTable.GetString38());
                        overallResponse = new CPUStressOverallDiagnosticResponse(
                            (ITaskMetaData)this.cstMetaData,
                            diagStartTime,
                            DateTime.UtcNow,
                            StatusId.InvalidInput,
                            Convert.ToInt32(invalidReturnCode.Code),
                            invalidReturnCode.Description
                        );
                        response.StatusId = StatusId.InvalidInput;
                        response.TaskMetaData = cstMetaData;
                        response.StartTime = diagStartTime;
                        await PopulateFieldsAndEmitEvents(invalidReturnCode, response, encoder);
                        return new CPUStressDiagnosis(cstMetaData, taskResponses, overallResponse);
                    }
                    else
                    {
                        _logger.Normal(0, Resources.StringTable.GetString222(), Resources.StringTable.GetString157());
                        // The task receives the effective token; if it throws, control passes to
                        // the outer catch.
                        response = await currentTask.ExecuteAsync(effectiveToken, progress, cstInput);

                        // Check if power transition occurred
                        if (powerMonitor != null && powerMonitor.WasTransitionDetected)
                        {
                            _logger.Warn(0,
                                $"{Resources.StringTable.GetString223()}{Resources.StringTable.GetString196()}{powerMonitor.SuspendedAtUtc.ToString(Resources.StringTable.GetString197())}{Resources.StringTable.GetString198()}{powerMonitor.ResumedAtUtc.ToString(Resources.StringTable.GetString197())}",
                                Resources.StringTable.GetString157());

                            var powerIssueReturnCode = returnCodeMapper.MapReturnCode(Resources.StringTable.GetString29());
                            // Overrides the mapped description on the returned ReturnCode object
                            // before it is used for both the overall response and the task
                            // response.
                            powerIssueReturnCode.Description = Resources.StringTable.GetString199();
                            overallResponse = new CPUStressOverallDiagnosticResponse(
                                (ITaskMetaData)this.cstMetaData,
                                diagStartTime,
                                DateTime.UtcNow,
                                StatusId.OperationCancelled,
                                Convert.ToInt32(powerIssueReturnCode.Code),
                                powerIssueReturnCode.Description
                            );
                            response.StatusId = StatusId.OperationCancelled;
                            response.TaskMetaData = cstMetaData;
                            response.StartTime = diagStartTime;
                            await PopulateFieldsAndEmitEvents(powerIssueReturnCode, response, encoder);
                            return new CPUStressDiagnosis(cstMetaData, taskResponses, overallResponse);
                        }
                        else
                        {
                            // Added by reference, so the field updates below are visible through
                            // taskResponses.
                            taskResponses.Add(response);
                            // The task's integer result code is turned into a message key, then
                            // into the CPU module's mapped ReturnCode.
                            var mappedReturnCode = returnCodeMapper.MapReturnCode(ReturnCodeTranslator.ResolveMessageKey(response.ResultCode.ToString()));
                            // Captured before the next line overwrites response.ResultCode with
                            // the mapped code; for example a task code of 5 is kept as "5" for the
                            // event while the response carries the mapped value.
                            string originalCode = response.ResultCode.ToString(); // Use the result code returned from task level
                            // First pass, without IDs, so the response already holds the mapped
                            // code and description when it is handed to DiagnosticID.
                            PopulateFieldsAndEmitEvents(response, mappedReturnCode, null);
                            var winDiagsVersionInfo = CPUConsts.CreateWinDiagsVersionInfo(CPUConsts.WinDiagsCPUTestType.CPUSpeedTest);
                            DiagnosticID? diagId = new DiagnosticID(_logger, response, mappedReturnCode, encoder, winDiagsVersionInfo, appMetaData);
                            await diagId.PopulateIDs();
                            // Second pass copies the PassID and FailID produced by PopulateIDs
                            // into the response.
                            PopulateFieldsAndEmitEvents(response, mappedReturnCode, diagId);

                            _logger.Normal(0, $"{Resources.StringTable.GetString200()}{response}", Resources.StringTable.GetString157());

                            // The event carries both the mapped WinDiags code and the task's
                            // original code.
                            var cpuStressTestEvent = new EventEntry135(response, appMetaData, systemInformation, diagId, mappedReturnCode.WinDiagsCode, originalCode, Resources.StringTable.GetString66(), Resources.StringTable.GetString66());
                            //Set event in response
                            response.Event  = cpuStressTestEvent;

                            // A failed event write is logged and not rethrown, so the diagnosis is
                            // still returned.
                            try
                            {
                                await _eventWriter.WriteEventAsync(cpuStressTestEvent.GetPayload());
                                _logger.Normal(0, Resources.StringTable.GetString224(), 0d);
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(0, Resources.StringTable.GetString225() + ex.Message, 0d);
                            }

                            mappedReturnCode = null;
                            originalCode = null;
                            diagId = null;

                            diagEndTime = DateTime.UtcNow;
                        }
                    } // Close else block
                }
            }
            catch (Exception ex)
            {
                // Catches failures from task creation, the task itself and the helpers; it returns
                // OperationCancelled with a fresh empty list, dropping any response already added
                // to taskResponses.
                _logger.Error(0, Resources.StringTable.GetString226() + ex.Message, Resources.StringTable.GetString157());
                var exceptionReturnCode = returnCodeMapper.MapReturnCode(Resources.StringTable.GetString29());
                overallResponse = new CPUStressOverallDiagnosticResponse(
                    (ITaskMetaData)this.cstMetaData,
                    diagStartTime,
                    DateTime.UtcNow,
                    StatusId.OperationCancelled,
                    Convert.ToInt32(exceptionReturnCode.Code),
                    exceptionReturnCode.Description
                );
                response.StatusId = StatusId.OperationCancelled;
                await PopulateFieldsAndEmitEvents(exceptionReturnCode, response, encoder);
                return new CPUStressDiagnosis(cstMetaData, new List<ITaskResponse>(), overallResponse);
            }
            finally
            {
                // Cleanup power monitor
                if (powerMonitor != null)
                {
                    // Reset and dispose failures are logged as warnings instead of propagating out
                    // of finally.
                    try
                    {
                        powerMonitor.Reset();
                        ((IDisposable)powerMonitor).Dispose();
                        _logger.Normal(0, Resources.StringTable.GetString204(), Resources.StringTable.GetString157());
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn(0, Resources.StringTable.GetString205() + ex.Message, Resources.StringTable.GetString157());
                    }
                }
                // Runs on every exit path, including the early returns inside try.
                transitionCts?.Dispose();
            }

            // Reached only by the success path; the overall response is derived from the collected
            // task responses and the recorded end time.
            overallResponse = new CPUStressOverallDiagnosticResponse(
                (ITaskMetaData)this.cstMetaData,
                diagStartTime,
                diagEndTime,
                taskResponses
            );
            return new CPUStressDiagnosis(cstMetaData, taskResponses, overallResponse);
        }

        /// <summary>
        /// Copies the mapped code, converted to int, and the description into the response, and
        /// copies PassId and FailId only when a DiagnosticID is given; this overload writes no
        /// event.
        /// </summary>
        private void PopulateFieldsAndEmitEvents(CPUStressTaskResponse response, ReturnCode rCode, DiagnosticID? diagId = null)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            if (diagId != null)
            {
                response.PassId = diagId.PassID;
                response.FailId = diagId.FailID;
            }
        }

        /// <summary>
        /// Used by every early exit: fills code and description, stamps metadata and end time,
        /// builds and copies IDs, then writes an event; the argument order is what selects this
        /// overload over the synchronous one.
        /// </summary>
        private async Task PopulateFieldsAndEmitEvents(ReturnCode rCode, CPUStressTaskResponse response, IWinDiagsEncoder encoder)
        {
            PopulateFieldsAndEmitEvents(response, rCode, null);
            response.TaskMetaData = cstMetaData;
            response.EndTime = DateTime.UtcNow;
            var winDiagsVersionInfo = CPUConsts.CreateWinDiagsVersionInfo(CPUConsts.WinDiagsCPUTestType.CPUSpeedTest);
            DiagnosticID? diagId = new DiagnosticID(_logger, response, rCode, encoder, winDiagsVersionInfo, appMetaData);
            await diagId.PopulateIDs();
            PopulateFieldsAndEmitEvents(response, rCode, diagId);
            // Unlike the success path, no original task code exists here, so the same string-table
            // value fills all three trailing arguments.
            var eventEntry = new EventEntry135(response, appMetaData, systemInformation, diagId, rCode.WinDiagsCode, Resources.StringTable.GetString66(), Resources.StringTable.GetString66(), Resources.StringTable.GetString66());

            try
            {
                await _eventWriter.WriteEventAsync(eventEntry.GetPayload());
                _logger.Normal(0, Resources.StringTable.GetString227(), Resources.StringTable.GetString157());
            }
            catch (Exception)
            {
                _logger.Error(0, Resources.StringTable.GetString228(), Resources.StringTable.GetString157());
            }
        }
    }

    /// <summary>
    /// CPU_BL \CPU_BL\Diagnostics\CPUStressDiagnosis.cs
    /// </summary>
    public class CPUStressDiagnosis : IDiagnosis {
        /// <summary>
        /// Leaves the property initializers in place: fresh metadata, an empty list and a default
        /// overall response.
        /// </summary>
        public CPUStressDiagnosis() {
        }

        public ITaskMetaData DiagnosticMetaData { get; } = new CPUStressDiagnosticMetaData();

        public IList<ITaskResponse> TaskResponses { get; } = new List<ITaskResponse>();

        public ITaskResponse OverallDiagnosticResponse { get; } = new DefaultTaskResponse(new CPUStressDiagnosticMetaData());

        /// <summary>
        /// The list is stored by reference, so later changes to the caller's list show through
        /// TaskResponses; the getter-only properties are set only at construction.
        /// </summary>
        public CPUStressDiagnosis(ITaskMetaData metaData, IList<ITaskResponse> taskResponses, ITaskResponse _OverallDiagnosticResponse) {
            DiagnosticMetaData = metaData;
            TaskResponses = taskResponses;
            OverallDiagnosticResponse = _OverallDiagnosticResponse;
        }
    }
}
