using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data;
using IXVEVO.Vision.Utils.Logging;
using ReturnCodeMapping;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Diagnostics
{
    /// <summary>
    /// Extended CPU stress diagnostic: runs the extended stress task of the factory on the input,
    /// maps its result code, builds the pass/fail IDs and the telemetry event of the response, and
    /// folds the responses into the extended overall response. Same flow as
    /// DecoupledCPUStressDiagnostic.
    /// </summary>
    public class DecoupledCPUExtendedStressDiagnostic : ICDXDiagnostic<CPUExtendedStressDiagnosis, CPUStressTestInput, ITaskMetaData>
    {
        private readonly ILogger _logger;
        private readonly IEventWriter _eventWriter;
        private readonly ICPUExtendedStressTaskFactory _taskFactory;

        private readonly IAppMetaData appMetaData = new AppMetaData();
        private readonly ISystemInformation systemInformation = new SystemInformation();

        public DecoupledCPUExtendedStressDiagnostic(ILogger logger, IEventWriter eventWriter, ICPUExtendedStressTaskFactory factory)
        {
            _logger = logger;
            _eventWriter = eventWriter;
            _taskFactory = factory;
        }

        public ITaskMetaData MetaData { get; } = new CPUExtendedStressDiagnosticMetaData();

        public async Task<CPUExtendedStressDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, CPUStressTestInput input)
        {
            DateTime startTime = DateTime.UtcNow;
            IList<ITaskResponse> taskResponses = new List<ITaskResponse>();
            IReturnCodeMapper returnCodeMapper = new CDXResourceMapper(new TranslationManager(), DiagnosticModule.CPU);
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);
            CPUExtendedStressTaskResponse response = new CPUExtendedStressTaskResponse();
            try
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    return await EarlyExit(StatusId.OperationCancelled, App.Text.StringTable.GetString29(), response, returnCodeMapper, encoder, startTime);
                }
                if (input == null || input.coreCount <= 0)
                {
                    return await EarlyExit(StatusId.InvalidInput, App.Text.StringTable.GetString38(), response, returnCodeMapper, encoder, startTime);
                }

                response = await _taskFactory.GetTask(_logger).ExecuteAsync(cancellationToken, progress, input);
                taskResponses.Add(response);
                ReturnCode mappedReturnCode = returnCodeMapper.MapReturnCode(ReturnCodeTranslator.ResolveMessageKey(response.ResultCode.ToString()));
                string originalCode = response.ResultCode.ToString();
                await PopulateAndEmit(response, mappedReturnCode, encoder, originalCode);
            }
            catch (Exception ex)
            {
                _logger?.Error(0, ex.Message, 0d);
                return await EarlyExit(StatusId.OperationCancelled, App.Text.StringTable.GetString29(), response, returnCodeMapper, encoder, startTime);
            }

            var overallResponse = new CPUExtendedStressOverallDiagnosticResponse(MetaData, startTime, DateTime.UtcNow, taskResponses);
            return new CPUExtendedStressDiagnosis(MetaData, taskResponses, overallResponse);
        }

        /// <summary>
        /// A run that stopped before the task answered: the response gets the code of the key and
        /// its event, and is the only response of the diagnosis.
        /// </summary>
        private async Task<CPUExtendedStressDiagnosis> EarlyExit(StatusId status, string messageKey, CPUExtendedStressTaskResponse response, IReturnCodeMapper returnCodeMapper, IWinDiagsEncoder encoder, DateTime startTime)
        {
            ReturnCode rCode = returnCodeMapper.MapReturnCode(messageKey);
            response.StatusId = status;
            response.TaskMetaData = MetaData;
            response.StartTime = startTime;
            await PopulateAndEmit(response, rCode, encoder, App.Text.StringTable.GetString66());
            var overallResponse = new CPUExtendedStressOverallDiagnosticResponse(MetaData, startTime, DateTime.UtcNow, status, Convert.ToInt32(rCode.Code), rCode.Description);
            return new CPUExtendedStressDiagnosis(MetaData, new List<ITaskResponse> { response }, overallResponse);
        }

        /// <summary>
        /// Writes the mapped code onto the response, builds its pass/fail IDs and sends its event;
        /// a failed event write is only logged.
        /// </summary>
        private async Task PopulateAndEmit(CPUExtendedStressTaskResponse response, ReturnCode rCode, IWinDiagsEncoder encoder, string originalCode)
        {
            response.ResultCode = Convert.ToInt32(rCode.Code);
            response.ResultDescription = rCode.Description;
            response.EndTime = DateTime.UtcNow;
            var versionInfo = CPUConsts.CreateWinDiagsVersionInfo(CPUConsts.WinDiagsCPUTestType.CPUExtendedStressTest);
            var diagId = new DiagnosticID(_logger, response, rCode, encoder, versionInfo, appMetaData);
            await diagId.PopulateIDs();
            response.PassId = diagId.PassID;
            response.FailId = diagId.FailID;
            response.Event = new EventEntry135(response, appMetaData, systemInformation, diagId, rCode.WinDiagsCode, originalCode, App.Text.StringTable.GetString66(), App.Text.StringTable.GetString66());
            try
            {
                await _eventWriter.WriteEventAsync(response.Event.GetPayload());
            }
            catch (Exception ex)
            {
                _logger?.Error(0, ex.Message, 0d);
            }
        }
    }

    /// <summary>
    /// Outcome of the extended CPU stress diagnostic: its metadata, the task responses and the
    /// overall response.
    /// </summary>
    public class CPUExtendedStressDiagnosis : IDiagnosis
    {
        public CPUExtendedStressDiagnosis(ITaskMetaData metaData, IList<ITaskResponse> taskResponses, ITaskResponse overallDiagnosticResponse)
        {
            DiagnosticMetaData = metaData;
            TaskResponses = taskResponses;
            OverallDiagnosticResponse = overallDiagnosticResponse;
        }

        public ITaskMetaData DiagnosticMetaData { get; }

        public IList<ITaskResponse> TaskResponses { get; }

        public ITaskResponse OverallDiagnosticResponse { get; }
    }
}
