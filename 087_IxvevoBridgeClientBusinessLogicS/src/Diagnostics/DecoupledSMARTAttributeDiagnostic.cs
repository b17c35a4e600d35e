/*
 * Runs a SMART-attribute storage check over a list of devices and returns the per-device results
 * plus an overall result. Each device's driver handle and drive type are looked up if empty, and a
 * device whose lookup fails is skipped. A task is built for each remaining device and the tasks
 * run one after another, with progress scaled across devices. Each task response gets a mapped
 * return code and pass/fail IDs, and a telemetry event is written for it. If no task can be built,
 * the token is already cancelled, or an exception escapes, one summary response is marked not
 * applicable or incomplete and written through WriteTestCaseResult.
 */
using System.ComponentModel;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;
using IXVEVO.CDX.Utils.MgrTran;
using Localization;
using StorageStatusCodes;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Diagnostics;

public class DecoupledSMARTAttributeDiagnostic :
    ICDXDiagnostic<SMARTAttributeDiagnosis, object, SMARTAttributeDiagnosticMetaData>
{
    /// <summary>
    /// Built with all-null arguments and shared by every DiagnosticID and telemetry event this
    /// class creates.
    /// </summary>
    private AppMetaData _appData = new(null, null, null, null, null, null);

    /// <summary>
    /// Passed unchanged into every telemetry event.
    /// </summary>
    private SystemInformation _systemInformation = new();
    /// <summary>
    /// Its count is the progress denominator, even for devices later skipped.
    /// </summary>
    private IList<IDevice> _devices;
    private IEventWriter _eventWriter;
    private ILogger _logger;
    private IDeviceCollector _deviceCollector;

    private ISMARTAttributeTaskFactory _taskFactory;

    public DecoupledSMARTAttributeDiagnostic(ILogger logger, ISMARTAttributeTaskFactory saTaskFactory,
        IEventWriter eventWriter,
        IList<IDevice> devices)
    {
        _logger = logger;
        _devices = devices;
        _eventWriter = eventWriter;
        _taskFactory = saTaskFactory;
    }

    /// <summary>
    /// Each read returns a new metadata instance.
    /// </summary>
    public SMARTAttributeDiagnosticMetaData MetaData => new SMARTAttributeDiagnosticMetaData();

    public async Task<SMARTAttributeDiagnosis> DiagnoseAsync(CancellationToken cancellationToken,
        IProgress<int> progress, object input)
    {
        // Counts finished tasks; the progress callback reads it to offset each task's own
        // percentage.
        int currentDev = 0;
        int toatalDev = 0;

        _logger.Normal(0, StringResources.GetString550(), 0.0);
        // endTime keeps this starting value unless every task runs, so the not-applicable and
        // incomplete results report end equal to start.
        var startTime = DateTime.UtcNow;
        var endTime = DateTime.UtcNow;
        ITaskResponse overallDiagnosticResponse = null;
        IList<CDXCore.Interfaces.ITaskResponse> taskResponses = new List<CDXCore.Interfaces.ITaskResponse>();

        var translationManager = new TranslationManager();
        var cdxResourceMapper = new CDXResourceMapper(translationManager, DiagnosticModule.StorageDiagnostics);
        var winDiagsEncoder = new WinDiagsEncoder(_logger);

        // Gives the early-exit and failure paths a response to fill in; after the loop it holds
        // the last task's response.
        var response = new SATaskResponse();

        try
        {
            toatalDev = _devices.Count;
            IProgress<int> progressReporter = new Progress<int>(async pTask =>
            {
                // Maps one task's 0–100 into an overall 0–100, e.g. 4 devices, second device
                // (currentDev 1) at 50%: (50 + 100) / 4 = 37 with integer division.
                int p = toatalDev > 0 ? (pTask + currentDev * 100) / toatalDev : pTask;

                // Seems like a hack, but this is required to keep the progress lapse hidden from rest of the cdx ecosystem
                if(pTask == 100)
                {
                    await Task.Delay(50);
                }
                progress?.Report(p);
            });

            var modernStorageTasks = new List<CDXCore.Interfaces.ICDXTask<object, SATaskResponse, CDXCore.Interfaces.ITaskMetaData>>();
            foreach (var d in _devices)
            {
                StorageDeviceInfo deviceInfo = new StorageDeviceInfo(d);

                // The lookup runs only when the handle is empty; a value already filled in is used
                // as given.
                if (deviceInfo.DrvHandleStr == string.Empty)
                {
                    try
                    {
                        InformationCollector.FindDrvHandStr(deviceInfo);

                        if (string.IsNullOrWhiteSpace(deviceInfo.DrvHandleStr))
                        {
                            // Sends an empty lookup result into the same catch as a lookup
                            // exception, so both are logged and the device is skipped.
                            throw new InvalidOperationException(StringResources.GetString499());
                        }

                        _logger.Normal(0, StringResources.GetString551() + deviceInfo.DrvHandleStr, 0.0);
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn(0, StringResources.GetString552() + ex.Message + StringResources.GetString502() + deviceInfo.DUID + StringResources.GetString503() + deviceInfo.DrvHandleStr + StringResources.GetString504(), 0.0);

                        // A skipped device gets no task and no response in the result.
                        continue;
                    }
                }

                // Same fill-in-or-skip rule as the driver handle, applied to the drive type.
                if (deviceInfo.DriveType == string.Empty)
                {
                    try
                    {
                        InformationCollector.FindDriveType(deviceInfo);

                        if (string.IsNullOrWhiteSpace(deviceInfo.DriveType))
                        {
                            throw new InvalidOperationException(StringResources.GetString505());
                        }

                        _logger.Normal(0, StringResources.GetString553() + deviceInfo.DriveType, 0.0);

                    }
                    catch (Exception ex)
                    {
                        _logger.Warn(0, StringResources.GetString554() + ex.Message + StringResources.GetString502() + deviceInfo.DUID + StringResources.GetString508() + deviceInfo.DriveType + StringResources.GetString504(), 0.0);

                        continue;
                    }
                }

                modernStorageTasks.Add(_taskFactory.GetTask(_logger, deviceInfo));
            }

            // Cancellation is checked only here; once tasks start, the token is left to each task.
            if (!cancellationToken.IsCancellationRequested && modernStorageTasks.Count > 0)
            {
                int deviceCount = 0;

                foreach (var sTask in modernStorageTasks)
                {
                    // Tasks are awaited one at a time in device order.
                    response = await sTask.ExecuteAsync(cancellationToken, progressReporter, input);
                    _logger.Normal(0, StringResources.GetString557() + response.DUID + StringResources.GetString513() + response.ResultCode + StringResources.GetString514() + response.ResultDescription + StringResources.GetString515() + response.StatusId, 0.0);

                    taskResponses.Add(response);
                    // The drive index is part of the message key used to look up the return code.
                    deviceCount = InformationCollector.GetDriveIndexByDUID(response.DUID);

                    ReturnCode rCode = cdxResourceMapper.MapReturnCode(ReturnCodeLookup2.MessageKey(response.ResultCode.ToString(), deviceCount));
                    // Captures the task's own result code before UpdateDiagnosticResponse
                    // overwrites ResultCode with the mapped one; the event below reports both.
                    string resultCode = response.ResultCode.ToString();

                    // The response handed to DiagnosticID already carries the mapped code and
                    // description; the second call adds the pass and fail IDs it produces.
                    UpdateDiagnosticResponse(response, rCode);
                    var versionInfo = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.SMART);
                    var diagnosticId = new DiagnosticID(_logger, response, rCode, winDiagsEncoder, versionInfo, _appData);
                    await diagnosticId.PopulateIDs();

                    UpdateDiagnosticResponse(response, rCode, diagnosticId);

                    var telemetryEvent = new EventEntry135(response, _appData, _systemInformation, diagnosticId, rCode.WinDiagsCode, resultCode,
                        StringResources.GetString165(), response.DUID);
                    response.Event = telemetryEvent;

                    // A failed event write is only logged, so the remaining devices still run.
                    try
                    {
                        await _eventWriter.WriteEventAsync(telemetryEvent.GetPayload());
                        _logger.Normal(0, StringResources.GetString558() + response.DUID, 0.0);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(0, StringResources.GetString559() + response.DUID + StringResources.GetString518() + ex.Message, 0.0);
                    }

                    // Incremented after the event is written, so the next task's progress starts
                    // from the following device's share.
                    currentDev++;
                }
                endTime = DateTime.UtcNow;
                progressReporter = null;
            }
            else
            {
                // With currentDev still 0 this passes 0 through the callback, reporting 0 overall.
                progressReporter.Report(0);

                // Zero tasks means no devices or every device skipped, giving NOT_APPLICABLE;
                // otherwise tasks existed but the token was cancelled, giving INCOMPLETED.
                if (modernStorageTasks.Count == 0)
                {
                    _logger.Warn(0, StringResources.GetString555(), 0.0);

                    ReturnCode rCode = cdxResourceMapper.MapReturnCode(StringResources.GetString510());

                    overallDiagnosticResponse = new SAOverAllDiagnosticResponse(startTime, endTime, StatusId.NOT_APPLICABLE, Convert.ToInt32(rCode.Code), rCode.Description);

                    response.StatusId = StatusId.NOT_APPLICABLE;
                    response.StartTime = startTime;
                    await WriteTestCaseResult(rCode, response, winDiagsEncoder);
                    return new SMARTAttributeDiagnosis(taskResponses, overallDiagnosticResponse);
                }
                else
                {
                    _logger.Warn(0, StringResources.GetString556(), 0.0);

                    ReturnCode rCode = cdxResourceMapper.MapReturnCode(StringResources.GetString30());

                    overallDiagnosticResponse = new SAOverAllDiagnosticResponse(startTime, endTime, StatusId.INCOMPLETED, Convert.ToInt32(rCode.Code), rCode.Description);

                    response.StatusId = StatusId.INCOMPLETED;
                    await WriteTestCaseResult(rCode, response, winDiagsEncoder);
                    return new SMARTAttributeDiagnosis(taskResponses, overallDiagnosticResponse);
                }
            }
            // The overall result is built from every collected task response.
            overallDiagnosticResponse = new SAOverAllDiagnosticResponse(startTime, endTime, taskResponses);
            return new SMARTAttributeDiagnosis(taskResponses, overallDiagnosticResponse);
        }
        catch(Exception ex)
        {
           // Any exception from lookup, task execution or mapping ends up here; responses
           // collected so far are still returned with an incomplete overall result.
           _logger.Error(0, StringResources.GetString560() + ex.Message, 0.0);

            ReturnCode rCode = cdxResourceMapper.MapReturnCode(StringResources.GetString30());

            overallDiagnosticResponse = new SAOverAllDiagnosticResponse(startTime, endTime, StatusId.INCOMPLETED, Convert.ToInt32(rCode.Code), rCode.Description);

            // A response already returned for a drive keeps its own result; the incomplete
            // result is written to a separate response.
            if (taskResponses.Contains(response))
            {
                response = new SATaskResponse();
            }
            response.StatusId = StatusId.INCOMPLETED;
            response.StartTime = startTime;
            await WriteTestCaseResult(rCode, response, winDiagsEncoder);
            return new SMARTAttributeDiagnosis(taskResponses, overallDiagnosticResponse);
        }
    }

    /// <summary>
    /// Converts the return code's Code to an int for ResultCode; pass and fail IDs are set only
    /// when a DiagnosticID is passed.
    /// </summary>
    private void UpdateDiagnosticResponse(SATaskResponse resp, ReturnCode rCode, DiagnosticID diagId = null)
    {
        resp.ResultCode = Convert.ToInt32(rCode.Code);
        resp.ResultDescription = rCode.Description;
        if (diagId != null)
        {
            resp.PassId = diagId.PassID;
            resp.FailId = diagId.FailID;
        }
    }

    /// <summary>
    /// Fills and reports the single summary response for the not-applicable, cancelled and failure
    /// paths, following the same code-map, ID and event steps used for each task.
    /// </summary>
    private async Task WriteTestCaseResult(ReturnCode rCode, SATaskResponse response,
    IWinDiagsEncoder encoder)
    {
        UpdateDiagnosticResponse(response, rCode);
        // Metadata and end time are set here because this response never went through a task.
        response.TaskMetaData = new SMARTAttributeDiagnosticMetaData();
        response.EndTime = DateTime.UtcNow;
        var d = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.SMART);
        var id = new DiagnosticID(_logger, response, rCode, encoder, d, _appData);
        await id.PopulateIDs();

        UpdateDiagnosticResponse(response, rCode, id);

        /* Creating telemetry event */
        var e = new EventEntry135(response, _appData, _systemInformation, id, rCode.WinDiagsCode, StringResources.GetString165(),
            StringResources.GetString165(), response.DUID);

        // Write failures are logged rather than rethrown, so the caller still returns its
        // diagnosis.
        try
        {
          await _eventWriter.WriteEventAsync(e.GetPayload());
          _logger.Normal(0, StringResources.GetString558() + response.DUID, 0.0);
        }
        catch (Exception ex)
        {
            _logger.Error(0, StringResources.GetString559() + response.DUID + StringResources.GetString518() + ex.Message, 0.0);
        }
    }
}

/// <summary>
/// Holds the per-device responses and the optional overall response that DiagnoseAsync returns.
/// </summary>
public class SMARTAttributeDiagnosis : IDiagnosis
{
    private readonly ITaskMetaData _diagnosticMetaData;
    private readonly IList<ITaskResponse> _taskResponses;
    private readonly ITaskResponse _overallDiagnosticResponse;


    /// <summary>
    /// Each read returns a new metadata instance.
    /// </summary>
    public ITaskMetaData DiagnosticMetaData => new SMARTAttributeDiagnosticMetaData();
    public IList<ITaskResponse> TaskResponses => _taskResponses;

    public ITaskResponse OverallDiagnosticResponse => _overallDiagnosticResponse;

    public SMARTAttributeDiagnosis(IList<ITaskResponse> taskResponses, ITaskResponse overallDiagnosticResponse = null)
    {
        // A null response list is rejected; the overall response may be null.
        _taskResponses = taskResponses ?? throw new ArgumentNullException(StringResources.GetString164());
        _overallDiagnosticResponse = overallDiagnosticResponse;
    }
}
