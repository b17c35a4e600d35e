/*
 * Runs a storage drive diagnostic over a supplied device list and returns a DRVDiagnosis.
 * DiagnoseAsync resolves each device's handle string and drive type, skips devices where either
 * lookup fails, then gets one task per remaining device from the factory and runs the tasks one
 * after another. Each task's result code is mapped to a return code, stamped with pass and fail
 * IDs and sent as a telemetry event. When no tasks remain, cancellation is requested before the
 * tasks start, or an exception escapes, a single failure response is finalized and reported
 * instead. The two DoFinal overloads share the steps that set result codes and write events.
 */
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;

using IXVEVO.CDX.Utils.MgrTran;

using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data;
using StatusId = CDXCore.StatusId;
using DiagnosticModule = CDXCore.BaseClasses.DiagnosticModule;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL;

public class MSConsts 
{

}

public static class RtnCdCDXBLMStor
{
    public static int Code => 8000000;
}


public class DecoupledDRVDiagnostic : ICDXDiagnostic<DRVDiagnosis, object, DRVDiagnosticMetaData>
{
    private IXVEVO.Vision.Utils.Logging.ILogger _logger;
    private IDeviceCollector _deviceCollector;
    private IList<IDevice> _devices;
    private IEventWriter _eventWriter;
    private AppMetaData _appData = new AppMetaData();
    private SystemInformation _systemInformation = new SystemInformation();

    private IDRVTaskFactory _taskFactory;

    public DecoupledDRVDiagnostic(IXVEVO.Vision.Utils.Logging.ILogger logger,IDRVTaskFactory drvTaskFactory, IEventWriter eventWriter, IList<IDevice> devices)
    {
        _logger = logger;
        _devices = devices;
        _eventWriter = eventWriter;
        _taskFactory = drvTaskFactory;
    }
    /// <summary>
    /// A new metadata instance is built on each read.
    /// </summary>
    public DRVDiagnosticMetaData MetaData => new DRVDiagnosticMetaData();
    /// <summary>
    /// The input is passed unchanged to each task's ExecuteAsync; every return path wraps the
    /// per-device responses collected so far, which is an empty list on the early failure paths.
    /// </summary>
    public async Task<DRVDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
    {
        _logger.Normal(0, DebugMessagesEN.MSL009, 0);
        DateTime startDate = DateTime.UtcNow;
        // endDate is updated only after every task has finished, so failure responses carry a time
        // taken at the start of the run.
        DateTime endDate = DateTime.UtcNow;

        IList<ITaskResponse> diagnosticResponses = new List<ITaskResponse>();

        ITranslationManager translationManager = new TranslationManager();
        IReturnCodeMapper returnCodeMapper = new CDXResourceMapper(translationManager, DiagnosticModule.MASSSTOR);
        IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);
        // Reused across the run: it holds the latest task's result, or a default response that the
        // failure paths finalize.
        DRVTaskResponse response = new DRVTaskResponse();
        int currentDev = 0;
        int totalDev = 0;
        // Scales one task's 0-100 progress into an overall figure. With 4 devices, currentDev 1
        // and the task at 50, it reports (50 + 100) / 4 = 37. totalDev counts every device,
        // including ones skipped later.
        async void progressfunc(int pTask)
        {
            int iTaskProgress = totalDev > 0 ? ((pTask) + currentDev * 100) / totalDev : 0;
            if (pTask == 100)
            {
                await Task.Delay(50);
            }
            progress?.Report(iTaskProgress);
        }

        IProgress<int> progress1 = new Progress<int>(progressfunc);
        try
        {
            totalDev = _devices.Count;
            IList<ICDXTask<object, DRVTaskResponse, ITaskMetaData>> tasks = new List<ICDXTask<object, DRVTaskResponse, ITaskMetaData>>();
            
            foreach (var device in _devices)
            {
                StorageDeviceInfo SDInfo = new StorageDeviceInfo(device);
                // The lookup runs only when the value is exactly empty; a failed or blank lookup
                // logs a warning and drops the device.
                if (SDInfo.DrvHandleStr == string.Empty)
                {
                    try
                    {
                        InformationCollector.FindDrvHandStr(SDInfo);
                        if (string.IsNullOrWhiteSpace(SDInfo.DrvHandleStr))
                        {
                            throw new InvalidOperationException(DebugMessagesEN.MSL007);
                        }
                        _logger.Normal(0, $"{DebugMessagesEN.MSL006}{SDInfo.DrvHandleStr}", 0);
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn(0, $"{DebugMessagesEN.MSL010}{ex.Message}{DebugMessagesEN.MSL002}{SDInfo.DUID}{DebugMessagesEN.MSL003}{SDInfo.DrvHandleStr}{DebugMessagesEN.MSL004}", 0);
                        continue;
                    }
                }
                // Checked only for devices whose handle string was resolved; a failure here also
                // drops the device.
                if (SDInfo.DriveType == string.Empty)
                {
                    try
                    {
                        InformationCollector.FindDriveType(SDInfo);
                        if (string.IsNullOrWhiteSpace(SDInfo.DriveType))
                        {
                            throw new InvalidOperationException(DebugMessagesEN.MSL005);
                        }
                        _logger.Normal(0, $"{DebugMessagesEN.MSL008}{SDInfo.DriveType}", 0);
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn(0, $"{DebugMessagesEN.MSL011}{ex.Message}{DebugMessagesEN.MSL002}{SDInfo.DUID}{DebugMessagesEN.MSL012}{SDInfo.DriveType}{DebugMessagesEN.MSL004}", 0);
                        continue;
                        
                    }

                }
                tasks.Add(_taskFactory.GetTask(_logger, SDInfo));
            }
            // The no-task case is tested first, so an empty task list reports NoObjectFound as a
            // failure even when cancellation was also requested.
            if (cancellationToken.IsCancellationRequested || tasks.Count <= 0)
            {
                progress1.Report(0);
                if(tasks.Count <= 0)
                {
                    _logger.Warn(0, DebugMessagesEN.MSL029, 0);
                    // This response has no task behind it, so the async DoFinal fills its code and
                    // IDs and writes its own telemetry event.
                    var failureCodeDictionary = returnCodeMapper.MapReturnCode(RtnCdMStor.NoObjectFound);
                    var overallResponseFailure = new DRVOverAllDiagnosticResponse(startDate, endDate, StatusId.Fail, Convert.ToInt32(failureCodeDictionary.Code), failureCodeDictionary.Description);
                    response.StatusId = StatusId.Fail;
                    response.StartTime = startDate;
                    await DoFinal(failureCodeDictionary, response, encoder);
                    return new DRVDiagnosis(diagnosticResponses, overallResponseFailure);
                }
                _logger.Warn(0, DebugMessagesEN.MSL013, 0);
                var cancelationdictionary = returnCodeMapper.MapReturnCode(RtnCdCDXBL.OpAborted);
                var overallcancelResponseFailure = new DRVOverAllDiagnosticResponse(startDate, endDate, StatusId.Cancel, Convert.ToInt32(cancelationdictionary.Code), cancelationdictionary.Description);
                response.StatusId = StatusId.Cancel;
                await DoFinal(cancelationdictionary, response, encoder);
                return new DRVDiagnosis(diagnosticResponses, overallcancelResponseFailure);
            }
            int i = 0;
            // Each task is awaited before the next starts, so currentDev moves forward one device
            // at a time for the progress formula.
            foreach (var task in tasks)
            {
                response = await task.ExecuteAsync(cancellationToken, progress1, input);
                _logger.Normal
                (0, $"{DebugMessagesEN.MSL014}{response.DUID}{DebugMessagesEN.MSL001}{response.ResultCode}{DebugMessagesEN.MSL015}{response.ResultDescription}{DebugMessagesEN.MSL020}{response.StatusId}", 0);
                diagnosticResponses.Add(response);
                // The drive index found by DUID is combined with the raw result code to build the
                // message key passed to the mapper.
                i = InformationCollector.GetDriveIndexByDUID(response.DUID);
                var returnCode = returnCodeMapper.MapReturnCode(StorageStatusCodes.ReturnCodeLookup2.MessageKey(response.ResultCode.ToString(), i));
                // Captured before DoFinal replaces ResultCode with the mapped code, so the event
                // gets the task's raw code.
                var resultCodeTranslation = response.ResultCode.ToString();

                // Sets the mapped code and description before DiagnosticID is built; the second
                // call, after PopulateIDs, adds the pass and fail IDs.
                DoFinal(response, returnCode);


                var windiagsVersion = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.DRV);
                var diagId = new DiagnosticID(_logger, response, returnCode, encoder, windiagsVersion, _appData);
                await diagId.PopulateIDs();
                DoFinal(response, returnCode, diagId);
                ITelemetryEvent telemetryEvent = new EventEntry135(response, _appData, _systemInformation, diagId, returnCode.WinDiagsCode, resultCodeTranslation, MassStorageConsts.SUBMODULEID, response.DUID);
                response.Event = telemetryEvent;
                // An exception from the event write is logged, and the loop goes on to the next
                // device.
                try
                {
                    (await _eventWriter.WriteEventAsync(telemetryEvent.GetPayload())).IsSuccess.ToString();

                    _logger.Normal(0, $"{DebugMessagesEN.MSL018}{response.DUID}", 0);
                }
                catch (Exception ex)
                {
                    _logger.Error(0, $"{DebugMessagesEN.MSL021}{response.DUID}{DebugMessagesEN.MSL022}{ex.Message}", 0);
                }
                currentDev++;
            }
            // Reached only when every task has run; endDate then marks the end of the last one.
            endDate = DateTime.UtcNow;
        }
        catch (Exception ex)
        {
            // An exception from a lookup, a task, the mapper or ID population ends the run with
            // Cancel status and OpAborted; responses already added are still returned.
            _logger.Error(0, $"{DebugMessagesEN.MSL023}{ex.Message}", 0);
            var failureCodeDictionary = returnCodeMapper.MapReturnCode(RtnCdCDXBL.OpAborted);
            var overallResponseFailure = new DRVOverAllDiagnosticResponse(startDate, endDate, StatusId.Cancel, Convert.ToInt32(failureCodeDictionary.Code), failureCodeDictionary.Description);
            response = new DRVTaskResponse();
            response.StatusId = StatusId.Cancel;
            response.StartTime = startDate;
            await DoFinal(failureCodeDictionary, response, encoder);

            return new DRVDiagnosis(diagnosticResponses, overallResponseFailure);
        }
        // The overall response is derived from the full list of per-device responses.
        var overallResponse = new DRVOverAllDiagnosticResponse(startDate, endDate,diagnosticResponses);
        return new DRVDiagnosis(diagnosticResponses, overallResponse);
    }

    /// <summary>
    /// Finalizes a response that did not come from a task: it sets the code, metadata and end time,
    /// derives the pass and fail IDs, and writes a telemetry event that carries the submodule ID
    /// where the task path passes the raw result code.
    /// </summary>
    private async Task DoFinal(ReturnCode rCode, DRVTaskResponse response, IWinDiagsEncoder encoder)
    {
        DoFinal(response, rCode, null);
        response.TaskMetaData = new DRVDiagnosticMetaData();
        response.EndTime = DateTime.UtcNow;

        var windiagsVersion = MassStorageConsts.CreateWinDiagsVersionInfo(MassStorageConsts.WinDiagsStorageTestType.DRV);
        var diagId = new DiagnosticID(_logger, response, rCode, encoder, windiagsVersion, _appData);
        await diagId.PopulateIDs();
        DoFinal(response, rCode, diagId);
        ITelemetryEvent telemetryEvent = new EventEntry135(response, _appData, _systemInformation, diagId, rCode.WinDiagsCode, MassStorageConsts.SUBMODULEID, MassStorageConsts.SUBMODULEID, response.DUID);
        try
        {
            (await _eventWriter.WriteEventAsync(telemetryEvent.GetPayload())).IsSuccess.ToString();
            _logger.Normal(0, $"{DebugMessagesEN.MSL018}{response.DUID}", 0);
        }
        catch (Exception ex)
        {
            _logger.Error(0, $"{DebugMessagesEN.MSL021}{response.DUID}{DebugMessagesEN.MSL022}{ex.Message}", 0);

        }
    }
    /// <summary>
    /// Copies the mapped code and description onto the response; pass and fail IDs are set only
    /// when a DiagnosticID is supplied.
    /// </summary>
    private void DoFinal(DRVTaskResponse response, ReturnCode rCode, DiagnosticID diagId = null)
    {
        response.ResultCode = Convert.ToInt32(rCode.Code); 
        response.ResultDescription = rCode.Description;
        if (diagId != null)
        {
            response.PassId = diagId.PassID;
            response.FailId = diagId.FailID;
        }


    }
}
