/*
 * Runs a drive self-test on each storage device in turn and combines the per-device results into
 * one diagnosis for the short or extended test mode. The constructor stores the device list.
 * DiagnoseAsync first builds one task per device through the task factory, skipping devices whose
 * handle string or drive type cannot be found. It then either records a single Incomplete or
 * NotApplicable outcome, or runs the tasks one after another. Each finished device result has its
 * code mapped, receives pass and fail IDs and is written as a telemetry event. RecordResultAsync
 * covers the single-outcome paths: cancellation, no devices and an unexpected exception.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.CDX.Utils.MgrTran;
using CDXCore.Interfaces;
using CDXCore.BaseClasses;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.InterOps;
using StringResources = Localization.StringResources;
using ReturnCodeLookup2 = StorageStatusCodes.ReturnCodeLookup2;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics
{
    /// <summary>
    /// Runs the drive self-test task of every storage device and builds the overall diagnosis.
    /// </summary>
    public class DecoupledATAFirmwareDSTDiagnostic : ICDXDiagnostic<DSTDiagnosis, DSTTestInput, ITaskMetaData>
    {
        private ILogger _logger;
        private IDeviceCollector _deviceCollector;
        private IList<IDevice> _devices;
        private IDSTTaskFactory _taskFactory;
        /// <summary>
        /// Receives every telemetry payload this class writes; a failed write is logged and never
        /// rethrown.
        /// </summary>
        private readonly IEventWriter _eventWriter;
        /// <summary>
        /// Written by RecordResultAsync on each call, so it holds the version info of the most
        /// recent recorded outcome.
        /// </summary>
        private CDXCore.BaseClasses.DiagnosticID.WinDiagsVersionInfo versionInfo;
        /// <summary>
        /// One instance is shared by every DiagnosticID and telemetry event this object creates.
        /// </summary>
        private IAppMetaData appMetaData = new AppMetaData(null, null, null, null, null, null);
        private ISystemInformation systemInformation = new SystemInformation();

        public DecoupledATAFirmwareDSTDiagnostic(ILogger logger, IEventWriter eventWriter, IDSTTaskFactory factory, IList<IDevice> devices = null)
            : this(logger, eventWriter, factory, devices, null)
        {
        }

        /// <summary>
        /// A null device list becomes an empty list, so DiagnoseAsync then finds no tasks and
        /// returns a NotApplicable diagnosis rather than failing.
        /// </summary>
        public DecoupledATAFirmwareDSTDiagnostic(ILogger logger, IEventWriter eventWriter, IDSTTaskFactory factory, IList<IDevice> devices, IPowerStateMonitor powerMonitor)
        {
            _logger = logger;
            _eventWriter = eventWriter;
            _taskFactory = factory;
            _devices = devices ?? new List<IDevice>();
            _logger?.Normal(0, StringResources.GetString383(), StringResources.GetString384());
        }

        /// <summary>
        /// Each read builds a new metadata object, so separate reads do not return the same
        /// instance.
        /// </summary>
        public DSTShortDiagnosticMetaData shortMetaData
        {
            get
            {
                return new DSTShortDiagnosticMetaData();
            }
        }

        public DSTExtendedDiagnosticMetaData extendedMetaData
        {
            get
            {
                return new DSTExtendedDiagnosticMetaData();
            }
        }

        public ITaskMetaData MetaData { get; }

        /// <summary>
        /// The result depends on the path taken: cancellation before any run or an empty task list
        /// gives a single status, an exception gives Error with no device responses, and otherwise
        /// the overall response is built from each device's response. When TestMode is neither
        /// Short nor Extended, the method returns an empty DSTDiagnosis.
        /// </summary>
        public async Task<DSTDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, DSTTestInput input)
        {
            _logger.Normal(0, StringResources.GetString528(), StringResources.GetString384());

            DateTime startTime = DateTime.UtcNow;
            DateTime endTime = DateTime.UtcNow;
            IList<ITaskResponse> responses = new List<ITaskResponse>();
            ITaskResponse overallResponse = new TaskResponse();
            ITranslationManager translationManager = new TranslationManager();
            IReturnCodeMapper mapper = new CDXResourceMapper(translationManager, CDXCore.BaseClasses.DiagnosticModule.Storage);
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);
            // Declared outside the try block so the catch block and the early exits can still fill
            // in and record this response, which may be the last device result or still blank.
            DSTTaskResponse taskResponse = new DSTTaskResponse();
            Guid powerSchemeGuid = Guid.Empty;

            try
            {
                int currentDevice = 0;
                int totalDevices = _devices.Count;
                // Scales each task's 0–100 progress into an overall share. The lambda captures
                // currentDevice, so later increments shift the base. Example with 4 devices,
                // device index 1 and a task report of 50: (50 + 100) / 4 = 37 with integer
                // division. Math.Max keeps the divisor at 1 or more when there are no devices.
                IProgress<int> deviceProgress = new Progress<int>(value =>
                    progress.Report((value + currentDevice * 100) / Math.Max(totalDevices, 1)));

                var tasks = new List<ICDXTask<DSTTestInput, DSTTaskResponse, ITaskMetaData>>();

                foreach (IDevice device in _devices)
                {
                    _logger.Normal(0, StringResources.GetString529() + device.DeviceName + StringResources.GetString530(), StringResources.GetString384());

                    var deviceInfo = new StorageDeviceInfo(device);

                    // The handle lookup runs only when the stored handle string is empty. A lookup
                    // that throws or leaves the string blank is logged, and the device is skipped
                    // with no task created.
                    if (deviceInfo.DrvHandleStr == string.Empty)
                    {
                        try
                        {
                            InformationCollector.FindDrvHandStr(deviceInfo);
                            if (string.IsNullOrWhiteSpace(deviceInfo.DrvHandleStr))
                            {
                                throw new InvalidOperationException(StringResources.GetString499());
                            }
                            _logger.Normal(0, StringResources.GetString531() + deviceInfo.DrvHandleStr, 0d);
                        }
                        catch (Exception ex)
                        {
                            _logger.Warn(0, $"{StringResources.GetString532()}{ex.Message}{StringResources.GetString502()}{deviceInfo.DUID}{StringResources.GetString503()}{deviceInfo.DrvHandleStr}{StringResources.GetString504()}", 0d);
                            continue;
                        }
                    }

                    // Same rule for the drive type: a lookup that fails or gives a blank value
                    // skips the device, so tasks can end up shorter than the device list.
                    if (deviceInfo.DriveType == string.Empty)
                    {
                        try
                        {
                            InformationCollector.FindDriveType(deviceInfo);
                            if (string.IsNullOrWhiteSpace(deviceInfo.DriveType))
                            {
                                throw new InvalidOperationException(StringResources.GetString505());
                            }
                            _logger.Normal(0, StringResources.GetString533() + deviceInfo.DriveType, 0d);
                        }
                        catch (Exception ex)
                        {
                            _logger.Warn(0, $"{StringResources.GetString534()}{ex.Message}{StringResources.GetString502()}{deviceInfo.DUID}{StringResources.GetString508()}{deviceInfo.DriveType}{StringResources.GetString504()}", 0d);
                            continue;
                        }
                    }

                    tasks.Add(_taskFactory.GetTask(_logger, deviceInfo));
                    _logger.Normal(0, $"{StringResources.GetString535()}{deviceInfo}", StringResources.GetString384());
                }

                // An empty task list takes this path even without cancellation. With tasks present
                // only a cancellation leads here, and that records Incomplete. With no tasks the
                // status is NotApplicable whether or not cancellation was requested. Both cases
                // return with an empty response list.
                if (cancellationToken.IsCancellationRequested || tasks.Count == 0)
                {
                    _logger.Notify(0, StringResources.GetString536(), StringResources.GetString384());
                    deviceProgress.Report(0);

                    // Each of these exits records one outcome through RecordResultAsync rather
                    // than one per device.
                    if (input.TestMode == TestType.Short)
                    {
                        if (tasks.Count > 0)
                        {
                            ReturnCode cancelledCode = mapper.MapReturnCode(StringResources.GetString30());
                            overallResponse = new OverallDiagnosticResponse(shortMetaData, startTime, DateTime.UtcNow, CDXCore.StatusId.Incomplete, Convert.ToInt32(cancelledCode.Code), cancelledCode.Description);
                            taskResponse.StatusId = CDXCore.StatusId.Incomplete;
                            taskResponse.TaskMetaData = shortMetaData;
                            await RecordResultAsync(TestType.Short, cancelledCode, taskResponse, encoder);
                            return new DSTDiagnosis(shortMetaData, responses, overallResponse);
                        }

                        _logger.Warn(0, StringResources.GetString537(), 0d);
                        ReturnCode noDeviceCode = mapper.MapReturnCode(StringResources.GetString510());
                        overallResponse = new OverallDiagnosticResponse(shortMetaData, startTime, DateTime.UtcNow, CDXCore.StatusId.NotApplicable, Convert.ToInt32(noDeviceCode.Code), noDeviceCode.Description);
                        taskResponse.StatusId = CDXCore.StatusId.NotApplicable;
                        taskResponse.TaskMetaData = shortMetaData;
                        taskResponse.StartTime = startTime;
                        await RecordResultAsync(TestType.Short, noDeviceCode, taskResponse, encoder);
                        return new DSTDiagnosis(shortMetaData, responses, overallResponse);
                    }

                    if (input.TestMode == TestType.Extended)
                    {
                        if (tasks.Count > 0)
                        {
                            ReturnCode cancelledCode = mapper.MapReturnCode(StringResources.GetString30());
                            overallResponse = new OverallDiagnosticResponse(extendedMetaData, startTime, DateTime.UtcNow, CDXCore.StatusId.Incomplete, Convert.ToInt32(cancelledCode.Code), cancelledCode.Description);
                            taskResponse.StatusId = CDXCore.StatusId.Incomplete;
                            taskResponse.TaskMetaData = extendedMetaData;
                            await RecordResultAsync(TestType.Extended, cancelledCode, taskResponse, encoder);
                            return new DSTDiagnosis(extendedMetaData, responses, overallResponse);
                        }

                        _logger.Warn(0, StringResources.GetString538(), 0d);
                        ReturnCode noDeviceCode = mapper.MapReturnCode(StringResources.GetString510());
                        overallResponse = new OverallDiagnosticResponse(extendedMetaData, startTime, DateTime.UtcNow, CDXCore.StatusId.NotApplicable, Convert.ToInt32(noDeviceCode.Code), noDeviceCode.Description);
                        taskResponse.StatusId = CDXCore.StatusId.NotApplicable;
                        taskResponse.TaskMetaData = extendedMetaData;
                        await RecordResultAsync(TestType.Extended, noDeviceCode, taskResponse, encoder);
                        return new DSTDiagnosis(extendedMetaData, responses, overallResponse);
                    }
                }
                else
                {
                    bool waitingForResume = false;
                    int driveIndex = 0;

                    // Tasks run one after another, never in parallel. currentDevice goes up only
                    // after a task's result is recorded, so a break on cancellation leaves it
                    // where it was.
                    foreach (var task in tasks)
                    {
                        // Changes the caller's input object, so the default also applies to every
                        // later task and to anything that reuses this input.
                        if (input.pollingTimeoutPercentGracePeriod == null)
                        {
                            input.pollingTimeoutPercentGracePeriod = StringResources.GetString539();
                        }

                        if (cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }

                        // Each pass runs the task again. Certain result codes cause a delay and a
                        // retry instead of a final result. The loop ends on a plain result or on
                        // cancellation, and on cancellation the response from the previous run is
                        // the one recorded.
                        while (!cancellationToken.IsCancellationRequested)
                        {
                            _logger.Normal(0, StringResources.GetString540(), StringResources.GetString384());

                            // Keep the system awake while the self-test runs.
                            NativeMethods.GetActivePowerScheme(powerSchemeGuid);
                            NativeMethods.GetActiveHibernateScheme(powerSchemeGuid);
                            uint neverTimeout = 0u;
                            NativeMethods.SetActivePowerScheme(powerSchemeGuid, neverTimeout, neverTimeout);
                            NativeMethods.SetActiveHibernateScheme(powerSchemeGuid, neverTimeout, neverTimeout);

                            taskResponse = await task.ExecuteAsync(cancellationToken, deviceProgress, input);

                            NativeMethods.SetActivePowerScheme(powerSchemeGuid, NativeMethods.originalAC, NativeMethods.originalDC);
                            NativeMethods.SetActiveHibernateScheme(powerSchemeGuid, NativeMethods.originalHibernateAC, NativeMethods.originalHibernateDC);

                            // These two codes clear the resume flag, so the resume delay and extra
                            // run below are skipped and the result is taken at once unless another
                            // check matches.
                            if (taskResponse.ResultCode == 477995804 || taskResponse.ResultCode == 277995691)
                            {
                                waitingForResume = false;
                            }

                            // On this code the step reports -1 progress, waits five seconds and
                            // runs the task again without changing the resume flag.
                            if (taskResponse.ResultCode == 477995802)
                            {
                                _logger.Notify(0, StringResources.GetString541(), StringResources.GetString384());
                                deviceProgress.Report(-1);
                                await Task.Delay(5000);
                                continue;
                            }

                            // On this code the step waits five seconds, reports -2 progress and
                            // sets waitingForResume. The next result that matches no retry code
                            // then causes one more run before it is accepted.
                            if (taskResponse.ResultCode == 777173803)
                            {
                                await Task.Delay(5000);
                                _logger.Notify(0, StringResources.GetString542(), StringResources.GetString384());
                                deviceProgress.Report(-2);
                                waitingForResume = true;
                                continue;
                            }

                            // Only reached on the run after the wait above. It pauses one second,
                            // resets progress to 0 and clears the flag, so the run after this one
                            // is accepted.
                            if (waitingForResume)
                            {
                                await Task.Delay(1000);
                                _logger.Notify(0, StringResources.GetString543(), StringResources.GetString384());
                                waitingForResume = false;
                                deviceProgress.Report(0);
                                continue;
                            }

                            break;
                        }

                        responses.Add(taskResponse);
                        // Looks up the drive index from the response's DUID, and the index becomes
                        // part of the message key used for the mapping along with the raw result
                        // code and test mode.
                        driveIndex = InformationCollector.GetDriveIndexByDUID(taskResponse.DUID);
                        ReturnCode returnCode = mapper.MapReturnCode(ReturnCodeLookup2.MessageKey(taskResponse.ResultCode.ToString(), input.TestMode, driveIndex));
                        // Saved before ApplyReturnCode overwrites ResultCode with the mapped code,
                        // so the telemetry event still gets the task's own code.
                        string resultCodeText = taskResponse.ResultCode.ToString();
                        // Applied first without IDs so the response already carries the mapped
                        // code and description when it goes to DiagnosticID. It is applied again
                        // below once the pass and fail IDs exist.
                        ApplyReturnCode(taskResponse, returnCode);

                        CDXCore.BaseClasses.DiagnosticID.WinDiagsVersionInfo testVersionInfo;
                        // The version info follows the test mode: Short uses the short self-test
                        // type and any other mode uses the long one.
                        if (input.TestMode == TestType.Short)
                        {
                            testVersionInfo = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.DSTShort);
                        }
                        else
                        {
                            testVersionInfo = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.DSTLong);
                        }

                        DiagnosticID diagnosticId = new DiagnosticID(_logger, taskResponse, returnCode, encoder, testVersionInfo, appMetaData);
                        await diagnosticId.PopulateIDs();
                        ApplyReturnCode(taskResponse, returnCode, diagnosticId);

                        _logger.Normal(0, $"{StringResources.GetString544()}{taskResponse}", StringResources.GetString384());

                        // The event is also stored on the response, so callers of the diagnosis
                        // can reach the exact payload that was sent.
                        ITelemetryEvent telemetryEvent = new EventEntry135(taskResponse, appMetaData, systemInformation, diagnosticId, returnCode.WinDiagsCode, resultCodeText, StringResources.GetString165(), taskResponse.DUID);
                        taskResponse.Event = telemetryEvent;

                        // A failed write is only logged, so the remaining devices still run and
                        // the diagnosis still returns.
                        try
                        {
                            await _eventWriter.WriteEventAsync(telemetryEvent.GetPayload());
                            _logger.Normal(0, StringResources.GetString545() + taskResponse.DUID, 0d);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(0, StringResources.GetString546() + taskResponse.DUID + StringResources.GetString518() + ex.Message, 0d);
                        }

                        currentDevice++;
                    }
                }

                endTime = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                _logger.Error(0, StringResources.GetString547() + ex.Message, StringResources.GetString384());
                // Cleared first so no partial overall response survives the exception. The
                // responses gathered so far are dropped, and each return below passes an empty
                // list.
                overallResponse = null;
                ReturnCode errorCode = mapper.MapReturnCode(StringResources.GetString30());

                NativeMethods.SetActivePowerScheme(powerSchemeGuid, NativeMethods.originalAC, NativeMethods.originalDC);
                NativeMethods.SetActiveHibernateScheme(powerSchemeGuid, NativeMethods.originalHibernateAC, NativeMethods.originalHibernateDC);

                if (input.TestMode == TestType.Short)
                {
                    overallResponse = new OverallDiagnosticResponse(shortMetaData, startTime, DateTime.UtcNow, CDXCore.StatusId.Error, Convert.ToInt32(errorCode.Code), errorCode.Description);
                    // The overall response is Error while the recorded task response is
                    // Incomplete. Its start time is set here because this response may be new and
                    // never have gone through a task.
                    taskResponse.StatusId = CDXCore.StatusId.Incomplete;
                    taskResponse.StartTime = startTime;
                    await RecordResultAsync(TestType.Short, errorCode, taskResponse, encoder);
                    return new DSTDiagnosis(shortMetaData, new List<ITaskResponse>(), overallResponse);
                }

                if (input.TestMode == TestType.Extended)
                {
                    overallResponse = new OverallDiagnosticResponse(extendedMetaData, startTime, DateTime.UtcNow, CDXCore.StatusId.Error, Convert.ToInt32(errorCode.Code), errorCode.Description);
                    taskResponse.StatusId = CDXCore.StatusId.Incomplete;
                    taskResponse.StartTime = startTime;
                    await RecordResultAsync(TestType.Extended, errorCode, taskResponse, encoder);
                    return new DSTDiagnosis(extendedMetaData, new List<ITaskResponse>(), overallResponse);
                }
            }

            // Only reached on the normal path. endTime was taken after the last task, and the
            // overall response is built from the collected per-device responses.
            if (input.TestMode == TestType.Short)
            {
                overallResponse = new OverallDiagnosticResponse(shortMetaData, startTime, endTime, responses);
                return new DSTDiagnosis(shortMetaData, responses, overallResponse);
            }

            if (input.TestMode == TestType.Extended)
            {
                overallResponse = new OverallDiagnosticResponse(extendedMetaData, startTime, endTime, responses);
                return new DSTDiagnosis(extendedMetaData, responses, overallResponse);
            }

            // Only runs when TestMode is neither Short nor Extended, including after a caught
            // exception in that case, and the method then returns an empty diagnosis.
            _logger.Normal(0, $"{StringResources.GetString548()}{overallResponse}", StringResources.GetString384());
            _logger.Normal(0, StringResources.GetString549(), StringResources.GetString384());
            return new DSTDiagnosis();
        }

        /// <summary>
        /// When diagnosticId is null only the code and description are copied, and PassId and
        /// FailId keep their earlier values. The mapped code string is converted to an int, so a
        /// non-numeric code throws here.
        /// </summary>
        private void ApplyReturnCode(DSTTaskResponse response, ReturnCode returnCode, DiagnosticID diagnosticId = null)
        {
            response.ResultCode = Convert.ToInt32(returnCode.Code);
            response.ResultDescription = returnCode.Description;
            if (diagnosticId != null)
            {
                response.PassId = diagnosticId.PassID;
                response.FailId = diagnosticId.FailID;
            }
        }

        /// <summary>
        /// Records a single outcome that has no per-device run behind it. It copies the code, sets
        /// the shared versionInfo field for the test type, stamps EndTime, builds the pass and fail
        /// IDs and writes the telemetry event. Unlike the per-device path, it passes the same
        /// resource text for both text arguments of the event in place of a raw result code.
        /// </summary>
        private async Task RecordResultAsync(TestType dstType, ReturnCode rCode, DSTTaskResponse response, IWinDiagsEncoder encoder)
        {
            ApplyReturnCode(response, rCode);

            if (dstType == TestType.Short)
            {
                versionInfo = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.DSTShort);
            }
            else
            {
                versionInfo = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.DSTLong);
            }

            // EndTime is stamped here, after the caller has set the status, so it marks when the
            // outcome was recorded.
            response.EndTime = DateTime.UtcNow;

            DiagnosticID diagnosticId = new DiagnosticID(_logger, response, rCode, encoder, versionInfo, appMetaData);
            await diagnosticId.PopulateIDs();
            ApplyReturnCode(response, rCode, diagnosticId);

            ITelemetryEvent telemetryEvent = new EventEntry135(response, appMetaData, systemInformation, diagnosticId, rCode.WinDiagsCode, StringResources.GetString165(), StringResources.GetString165(), response.DUID);

            try
            {
                await _eventWriter.WriteEventAsync(telemetryEvent.GetPayload());
                _logger.Normal(0, StringResources.GetString545() + response.DUID, 0d);
            }
            catch (Exception ex)
            {
                _logger.Error(0, StringResources.GetString546() + response.DUID + StringResources.GetString518() + ex.Message, 0d);
            }
        }
    }
}
