/*
 * Runs a SMART health check over a list of storage devices and returns a diagnosis with one
 * response per checked device plus an overall response. DiagnoseAsync first resolves each device's
 * drive handle and drive type, then asks the task factory for one task per usable device, runs the
 * tasks one after another, turns each result into a mapped return code with pass and fail IDs, and
 * writes one telemetry event per device. EvaluateSMARTStatus can raise a device's status to
 * Warning from NVMe health-log values or SMART attributes. When there are no usable devices,
 * cancellation is already requested, or an exception escapes, a single Skipped or Aborted overall
 * response is built and ProcessLoggingEventsAsync writes one event for it before returning. Each
 * task's progress is rescaled into one overall percentage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Utils.Logging;
using StorageStatusCodes;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    /// <summary>
    /// Decoupled Diagnostic for SMART Health Status
    /// </summary>
    public class DecoupledSMARTHealthStatusDiagnostic : ICDXDiagnostic<SHSDiagnosis, Object, SHSDiagnosticMetaData>
    {
        private ILogger _logger;

        /// <summary>
        /// Created once per instance and passed into every DiagnosticID and EventEntry135 built
        /// here, so all events from one instance share the same application and system data.
        /// </summary>
        AppMetaData _appData = new();
        SystemInformation _systemInformation = new();
        private IDeviceCollector _deviceCollector;
        /// <summary>
        /// Supplied by the constructor and read only by DiagnoseAsync. Its Count is the divisor for
        /// overall progress, so devices skipped later still count toward it.
        /// </summary>
        private IList<IDevice> _devices;
        private IEventWriter _eventWriter;
        private ISHSTaskFactory _taskFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="DecoupledSMARTHealthStatusDiagnostic"/> class.
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="shsTaskFactory"></param>
        public DecoupledSMARTHealthStatusDiagnostic(ILogger logger, ISHSTaskFactory shsTaskFactory, IEventWriter eventWriter, IList<IDevice> devices)
        {
            // The references are stored as given. A null device list is not rejected here. It
            // fails at the Count read inside DiagnoseAsync's try block, which ends in the Aborted
            // path.
            _logger = logger;
            _devices = devices;
            _eventWriter = eventWriter;
            _taskFactory = shsTaskFactory;
        }

        /// <summary>
        /// Gets MetaData.
        /// </summary>
        public SHSDiagnosticMetaData MetaData { get => new(); }

        /// <summary>
        /// Diagnose.
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <param name="progress"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        public async Task<SHSDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            _logger.Normal(0, LogUtils.SSIMessages.Start);
            DateTime startTime = DateTime.UtcNow;
            // endTime is only refreshed after every device has been processed. The early-exit and
            // catch paths therefore report an end time taken at the start of the call.
            DateTime endTime = DateTime.UtcNow;

            IList<ITaskResponse> tasks = new List<ITaskResponse>();

            // The mapper turns return-code constants and message keys into a ReturnCode carrying
            // Code, Description and WinDiagsCode. Every path below uses it.
            ITranslationManager tranMgr = new TranslationManager();
            IReturnCodeMapper rcMap = new CDXResourceMapper(tranMgr, DiagnosticModule.SMARTHealthStatus);
            IWinDiagsEncoder _fhsDiagWinDiagsEncoder = new WinDiagsEncoder(_logger);
            // This placeholder response is what the no-devices and cancelled paths fill in and
            // report. It is also what the catch block reuses when no device response exists yet.
            SHSTaskResponse response = new SHSTaskResponse();

            try
            {
                int currentDev = 0;
                int toatalDev = _devices.Count;
                // Overall percentage is (task percent + 100 × devices done) / total devices, using
                // integer division. For example, with 4 devices, 2 done and the current task at
                // 50, the result is (50 + 200) / 4 = 62. If 1 of 4 devices was skipped, the last
                // task at 100 gives 300 / 4 = 75, so progress does not reach 100. The lambda reads
                // the captured currentDev when Progress<T> runs the callback, not when Report is
                // called.
                IProgress<int> iProgress = new Progress<int>(async pTask =>
                {
                    int currProg = toatalDev == 0 ? 0 : ((pTask + (currentDev * 100)) / (toatalDev));
                    if (pTask == 100)
                    {
                        await Task.Delay(50);
                    }
                    progress?.Report(currProg);
                });

                IList<ICDXTask<object, SHSTaskResponse, ITaskMetaData>> smartHealthStatusTasks = new List<ICDXTask<object, SHSTaskResponse, ITaskMetaData>>();
                foreach (var device in _devices)
                {
                    // A lookup runs only when a value equals the empty string. Values already
                    // filled from the device are used as they are.
                    StorageDeviceInfo storageInfo = new(device);
                    if (storageInfo.DrvHandleStr == string.Empty)
                    {
                        // A failed lookup, or one that leaves the handle blank, skips only this
                        // device with a warning. The remaining devices are still processed.
                        try
                        {
                            InformationCollector.FindDrvHandStr(storageInfo);
                            if (string.IsNullOrWhiteSpace(storageInfo.DrvHandleStr))
                            {
                                throw new InvalidOperationException(LogUtils.SSIMessages.NoDriveHandle);
                            }
                            _logger.Normal(0, $"Drive Handle: {storageInfo.DrvHandleStr}");
                        }
                        catch (Exception ex)
                        {
                            _logger.Warn(0, $"{ex.Message}. Skipping SMART Health for DUID: {storageInfo.DUID} and Drive Handle: {storageInfo.DrvHandleStr}.");
                            continue;
                        }
                    }

                    // The drive type gets the same treatment: it is looked up when empty, and the
                    // device is skipped if the lookup throws or returns blank.
                    if (storageInfo.DriveType == string.Empty)
                    {
                        try
                        {
                            InformationCollector.FindDriveType(storageInfo);
                            if (string.IsNullOrWhiteSpace(storageInfo.DriveType))
                            {
                                throw new InvalidOperationException(LogUtils.SSIMessages.NoDriveType);
                            }
                            _logger.Normal(0, $"Drive Type: {storageInfo.DriveType}");
                        }
                        catch (Exception ex)
                        {
                            _logger.Warn(0, $"{ex.Message}. Skipping SMART Health for DUID: {storageInfo.DUID} and Drive type: {storageInfo.DriveType}.");
                            continue;
                        }
                    }

                    // Only devices that passed both checks get a task. Tasks keep the order of the
                    // device list.
                    smartHealthStatusTasks.Add(_taskFactory.GetTask(_logger, storageInfo));
                }

                // Cancellation is checked here only once, before any task runs. After this point
                // the token is passed into each task. If there are no tasks and cancellation was
                // also requested, the no-devices branch wins.
                if (cancellationToken.IsCancellationRequested || smartHealthStatusTasks.Count <= 0)
                {
                    iProgress.Report(0);
                    if (smartHealthStatusTasks.Count == 0)
                    {
                        _logger.Warn(0, LogUtils.SSIMessages.NoDevices);
                        var _rCode = rcMap.MapReturnCode(CommonConstants.DRIVE_HEALTH_NO_DEVICES_AVAIABLE);

                        // Both timestamps are near the call's start, because endTime was never
                        // refreshed on this path.
                        ITaskResponse overAllResponse = new SHSOverAllDiagnosticResponse(startTime, endTime, StatusId.Skipped, Convert.ToInt32(_rCode.Code), _rCode.Description);

                        response.StatusId = StatusId.Skipped;
                        response.StartTime = startTime;

                        // Fills the placeholder with the mapped no-devices code and writes its
                        // event. The returned task list is empty.
                        await ProcessLoggingEventsAsync(_rCode, response, _fhsDiagWinDiagsEncoder);

                        return new SHSDiagnosis(tasks, overAllResponse);
                    }
                    _logger.Warn(0, LogUtils.SSIMessages.UserCancelled);

                    var rCode = rcMap.MapReturnCode(CommonConstants.CANCELLED_BY_THE_USER_FAILURE_ID);

                    // Cancellation returns an Aborted overall response with the cancelled-by-user
                    // code and an empty task list.
                    ITaskResponse taskResponse = new SHSOverAllDiagnosticResponse(startTime, endTime, StatusId.Aborted, Convert.ToInt32(rCode.Code), rCode.Description);

                    response.StatusId = StatusId.Aborted;

                    await ProcessLoggingEventsAsync(rCode, response, _fhsDiagWinDiagsEncoder);

                    return new SHSDiagnosis(tasks, taskResponse);
                }

                // Despite its name, this holds the drive index looked up from the response's DUID.
                // Both message-key lookups below use it.
                int passfailResultCode = 0;
                IEnumerator<ICDXTask<object, SHSTaskResponse, ITaskMetaData>> enumeratorDevices = smartHealthStatusTasks.GetEnumerator();
                while (enumeratorDevices.MoveNext())
                {
                    // The response variable is reassigned on every pass. If a later step throws,
                    // the catch block marks the most recent device response as Aborted, unless
                    // that response is already in the returned list.
                    response = await enumeratorDevices.Current.ExecuteAsync(cancellationToken, iProgress, input);
                    _logger.Normal(0, $"SHS Response DUID: {response.DUID}, ResultCode: {response.ResultCode} OverallResult: {response.ResultDescription} StatusId: {response.StatusId}");

                    bool warningFlagEnabled = false;
                    // Only Completed responses are checked for SMART warnings. Other statuses go
                    // straight to the code mapping with the task's own ResultCode.
                    if (response.StatusId == StatusId.Completed)
                    {
                        warningFlagEnabled = EvaluateSMARTStatus(response);
                    }

                    passfailResultCode = InformationCollector.GetDriveIndexByDUID(response.DUID);

                    ReturnCode rCode;

                    if (warningFlagEnabled)
                    {
                        // The warning path builds the message key from the drive index alone and
                        // overrides the task's status with Warning.
                        rCode = rcMap.MapReturnCode(ReturnCodeLookup2.MessageKey(passfailResultCode));
                        response.StatusId = StatusId.Warning;
                        _logger.Warn(7, LogUtils.SSIMessages.DriveWarning);
                    }
                    else
                    {
                        _logger.Normal(0, LogUtils.SSIMessages.CheckingResult);
                        // The normal path builds the key from the task's result code together with
                        // the drive index.
                        rCode = rcMap.MapReturnCode(ReturnCodeLookup2.MessageKey(response.ResultCode.ToString(), passfailResultCode));
                    }

                    tasks.Add(response);

                    // The task's original result code is saved before PopulateOverallResult
                    // replaces ResultCode with the mapped code. The event therefore carries both
                    // the raw code and rCode.WinDiagsCode.
                    string winDiagResultCode = response.ResultCode.ToString();
                    // Result fields are set before DiagnosticID is built from this response. They
                    // are set again below with the pass and fail IDs once PopulateIDs completes.
                    PopulateOverallResult(response, rCode);

                    var version = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.SMART);

                    DiagnosticID diagnosticId = new DiagnosticID(_logger, response, rCode, _fhsDiagWinDiagsEncoder, version, _appData);
                    await diagnosticId.PopulateIDs();

                    PopulateOverallResult(response, rCode, diagnosticId);

                    ITelemetryEvent eventEntry = new EventEntry135(response, _appData, _systemInformation, diagnosticId, rCode.WinDiagsCode, winDiagResultCode, CommonConstants.EVENT_NEW_SMART, response.DUID);

                    // The event is attached to the response, so the returned task list carries it
                    // for each device.
                    response.Event = eventEntry;

                    // A failed event write is logged only. The device keeps its result and the
                    // loop moves on.
                    try
                    {
                        await _eventWriter.WriteEventAsync(eventEntry.GetPayload());
                        _logger.Normal(0, LogUtils.SSIMessages.EventWritten + response.DUID);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(0, LogUtils.SSIMessages.EventWriteFailure + response.DUID + ". Error: " + ex.Message);
                    }
                    // Counted only after a device is fully processed. The progress lambda uses it
                    // to offset the next task's percentage.
                    currentDev++;
                }

                endTime = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                // Any exception reaching here ends the whole run as Aborted with the same
                // cancelled-by-user return code used for cancellation. Devices already added to
                // tasks are still returned.
                _logger.Warn(7, "Unable to get disk info exception: " + ex.Message);
                var _rCode = rcMap.MapReturnCode(CommonConstants.CANCELLED_BY_THE_USER_FAILURE_ID);
                ITaskResponse overAllResponse = new SHSOverAllDiagnosticResponse(startTime, endTime, StatusId.Aborted, Convert.ToInt32(_rCode.Code), _rCode.Description);

                if (tasks.Contains(response))
                {
                    response = new SHSTaskResponse();
                }
                response.StatusId = StatusId.Aborted;
                response.StartTime = startTime;

                // Writes one Aborted event for the failing or placeholder response. The overall
                // response uses the call's start time for both timestamps.
                await ProcessLoggingEventsAsync(_rCode, response, _fhsDiagWinDiagsEncoder);

                return new SHSDiagnosis(tasks, overAllResponse);
            }



            // Reached only after every task ran. The overall response is derived from the
            // collected per-device responses.
            ITaskResponse diagnosisOverallResponse = new SHSOverAllDiagnosticResponse(startTime, endTime, tasks);

            var diagnosis = new SHSDiagnosis(tasks, diagnosisOverallResponse);

            return diagnosis;
        }

        /// <summary>
        /// Returns true when any bool property of the response's DriveHealthFlags, or of its
        /// NVMeCriticalWarningFlags, is true after this method sets extra flags. Flags already set
        /// on the response before the call also count. It returns false when DriveInfo or its flags
        /// are missing, and when an exception occurs, since the result is only assigned at the end.
        /// The flags are changed in place on the response.
        /// </summary>
        private bool EvaluateSMARTStatus(SHSTaskResponse response)
        {
            bool isWarningFlagSet = false;
            if (response.StorageTestInfo.DriveInfo is not null && response.StorageTestInfo.DriveInfo.DriveHealthFlags is not null)
            {
                DriveHealthFlags driveHealthFlags = response.StorageTestInfo.DriveInfo.DriveHealthFlags;
                try
                {
                    _logger.Normal(0, LogUtils.SSIMessages.CheckingSMARTFlags);
                    // The NVMe health log is used only when it is present and DriveType equals the
                    // NVMe device type name. Otherwise the SMART attribute list is used, if it has
                    // entries.
                    if (response.StorageTestInfo.DriveInfo is not null && response.StorageTestInfo.DriveInfo.NVMeHealthLog is not null && response.StorageTestInfo.DriveInfo.DriveType == CDXCore.DeviceType.NVMe.ToString())
                    {
                        var healthLog = response.StorageTestInfo.DriveInfo.NVMeHealthLog;
                        if (healthLog is not null)
                        {
                            _logger.Normal(0, $"NVMe AvailableSpare: {healthLog.AvailableSpare}%   -   ( < 90%)");
                            _logger.Normal(0, $"NVMe AvailableSpareThreshold: {healthLog.AvailableSpareThreshold}%");
                            // The spare flag needs the spare to be at or below its threshold, with
                            // both values non-zero. For example, spare 8 and threshold 10 sets it,
                            // while spare 0 or threshold 0 never does.
                            if (healthLog.AvailableSpare <= healthLog.AvailableSpareThreshold && healthLog.AvailableSpare != 0 && healthLog.AvailableSpareThreshold != 0)
                            {
                                driveHealthFlags.IsNVMeSpareBelowThreshold = true;
                            }

                            _logger.Normal(0, $"NVMe PercentageUsed: {healthLog.PercentageUsed})");
                            // A PercentageUsed value of 90 or more sets the same wear warning that
                            // the SATA path uses.
                            if (healthLog.PercentageUsed >= 90)
                            {
                                driveHealthFlags.SSDWearWarning = true;
                            }
                        }

                    }
                    else if (response.StorageTestInfo.DriveInfo is not null && response.StorageTestInfo.DriveInfo.SMARTAttributes is not null && response.StorageTestInfo.DriveInfo.SMARTAttributes.Count > 0)
                    {
                        foreach (var smartAttribute in response.StorageTestInfo.DriveInfo!.SMARTAttributes!)
                        {
                            switch (smartAttribute.AttributeID)
                            {
                                case 5:
                                    _logger.Normal(0, $"SMART Attribute 5 (Reallocated Sectors) - Raw Value: {smartAttribute.RawAttributeValue}");
                                    // For attributes 5, 197, 198 and 187, any raw value above zero
                                    // sets the matching flag.
                                    if (smartAttribute.RawAttributeValue > 0)
                                    {
                                        driveHealthFlags.HasReallocatedSectors = true;
                                    }
                                    break;
                                case 197:
                                    _logger.Normal(0, $"SMART Attribute 197 (Pending Remapping) - Raw Value: {smartAttribute.RawAttributeValue}");
                                    if (smartAttribute.RawAttributeValue > 0)
                                    {
                                        driveHealthFlags.HasPendingSectors = true;
                                    }

                                    break;
                                case 198:
                                    _logger.Normal(0, $"SMART Attribute 198 (Uncorrected Sectors) - Raw Value: {smartAttribute.RawAttributeValue}");
                                    if (smartAttribute.RawAttributeValue > 0)
                                    {
                                        driveHealthFlags.HasUncorrectableSectors = true;
                                    }
                                    break;
                                case 187:
                                    _logger.Normal(0, $"SMART Attribute 187 (Reported Uncorrectable Errors) - Raw Value: {smartAttribute.RawAttributeValue}");
                                    if (smartAttribute.RawAttributeValue > 0)
                                    {
                                        driveHealthFlags.HasReportedUncorrectableErrors = true;
                                    }
                                    break;
                                case 173:
                                    // Attribute 173 is evaluated only on solid-state drives. It
                                    // uses the normalized AttributeValue, not the raw value.
                                    if (response.StorageTestInfo.DriveInfo.IsSolidStateDrive)
                                    {
                                        // For example, an attribute value of 8 gives a wear level
                                        // of 92, which meets the 90 threshold and sets
                                        // SSDWearWarning.
                                        int wearLevel = 100 - smartAttribute.AttributeValue; // Health percentage to wear percentage conversion
                                        _logger.Normal(0, $"Wear Leveling Count (SSD) - Attribute Value: {wearLevel}");
                                        if (wearLevel >= 90)
                                        {
                                            driveHealthFlags.SSDWearWarning = true;
                                        }
                                    }

                                    break;
                                default:
                                    // Ignore Attributes
                                    break;
                            }
                        }
                    }

                    // Reflection checks every public bool property instead of naming flags one by
                    // one, so a new bool flag property is included without changing this code.
                    isWarningFlagSet = driveHealthFlags.GetType().GetProperties()
                                                .Where(p => p.PropertyType == typeof(bool))
                                                .Any(p => (bool)p.GetValue(driveHealthFlags)) ||
                                       (driveHealthFlags.NVMeCriticalWarningFlags is not null &&
                                        driveHealthFlags.NVMeCriticalWarningFlags.GetType().GetProperties()
                                                .Where(p => p.PropertyType == typeof(bool))
                                                .Any(p => (bool)p.GetValue(driveHealthFlags.NVMeCriticalWarningFlags)));
                }
                catch (Exception ex)
                {
                    _logger.Warn(7, LogUtils.SSIMessages.DriveWarningCheckException + ex.Message);
                    return isWarningFlagSet;
                }
            }
            return isWarningFlagSet;
        }

        /// <summary>
        /// Overwrites ResultCode and ResultDescription from the mapped return code. Pass and fail
        /// IDs are copied only when a DiagnosticID is given, so the first call in each path leaves
        /// them untouched.
        /// </summary>
        private void PopulateOverallResult(SHSTaskResponse response, ReturnCode rCode, DiagnosticID? diagnosticId = null)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            if (diagnosticId is not null)
            {
                response.PassId = diagnosticId.PassID;
                response.FailId = diagnosticId.FailID;
            }
        }

        /// <summary>
        /// Used by the no-devices, cancelled and catch paths to finish a response that never went
        /// through the main loop. It sets metadata and the end time, builds pass and fail IDs, and
        /// writes one event. Where the loop passes the task's raw result code, this passes the
        /// EVENT_NEW_SMART constant in that position. The event is not stored on response.Event.
        /// </summary>
        private async Task ProcessLoggingEventsAsync(ReturnCode rCode, SHSTaskResponse response, IWinDiagsEncoder encoder)
        {
            this.PopulateOverallResult(response, rCode);
            response.TaskMetaData = new SHSDiagnosticMetaData();
            response.EndTime = DateTime.UtcNow;

            var version = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.SMART);

            DiagnosticID diagnosticId = new DiagnosticID(_logger, response, rCode, encoder, version, _appData);
            await diagnosticId.PopulateIDs();

            this.PopulateOverallResult(response, rCode, diagnosticId);

            ITelemetryEvent eventEntry = new EventEntry135(response, _appData, _systemInformation, diagnosticId, rCode.WinDiagsCode, CommonConstants.EVENT_NEW_SMART, CommonConstants.EVENT_NEW_SMART, response.DUID);
            try
            {
                // As in the main loop, a failed write is logged and not rethrown, so the
                // early-return paths still return their diagnosis.
                var writeEventresponse = await _eventWriter.WriteEventAsync(eventEntry.GetPayload());
                _logger.Normal(0, LogUtils.SSIMessages.EventWritten + response.DUID);
            }
            catch (Exception ex)
            {
                _logger.Error(0, LogUtils.SSIMessages.EventWriteFailure + response.DUID + ". Error: " + ex.Message);
            }
        }
    }
}
