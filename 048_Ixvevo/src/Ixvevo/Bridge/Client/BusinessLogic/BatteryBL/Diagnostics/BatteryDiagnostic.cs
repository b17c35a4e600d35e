/*
 * Runs the battery test with its health flag off and returns the result as a single-response
 * diagnosis. Two constructors accept either battery interface and fill the other field when the
 * object implements both. DiagnoseAsync always passes battSystemInformation to the test. The
 * result code is mapped to a return code, which is used to build diagnostic IDs and an
 * EventEntry135. The event is awaited through the event writer, attached to the test response, and
 * returned inside a BatteryDiagnosis.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BatteryAdapterHelpers;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.Utils.Logging;
using Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    public class BatteryDiagnostic : ICDXDiagnostic<BatteryDiagnosis, object, BatteryDiagnosticMetaData>
    {
        IBattSystemInformation battSystemInformation;
        IBatteryInformation batteryInformation;
        private readonly ILogger _logger;
        private readonly IEventWriter _eventWriter;
        private IAppMetaData appMetaData = new AppMetaData();
        private ISystemInformation systemInformation = new SystemInformation();

        /// <summary>
        /// A null logger throws at the SetLogSeverity call. batteryInformation is set only when the
        /// system-information object also implements IBatteryInformation.
        /// </summary>
        public BatteryDiagnostic(IEventWriter eventWriter, ILogger logger, IBattSystemInformation battSystemInformation)
        {
            _logger = logger;
            _logger.SetLogSeverity(-1);
            this.battSystemInformation = battSystemInformation;
            _eventWriter = eventWriter;
            if (battSystemInformation is IBatteryInformation)
            {
                batteryInformation = battSystemInformation as IBatteryInformation;
            }
        }

        /// <summary>
        /// If the given object does not implement IBattSystemInformation, battSystemInformation
        /// stays null, and that null is what BatteryTest receives in DiagnoseAsync.
        /// </summary>
        public BatteryDiagnostic(IEventWriter eventWriter, ILogger logger, IBatteryInformation battInformation)
        {
            _logger = logger;
            _logger.SetLogSeverity(-1);
            this.batteryInformation = battInformation;
            _eventWriter = eventWriter;
            if (batteryInformation is IBattSystemInformation)
            {
                battSystemInformation = batteryInformation as IBattSystemInformation;
            }
        }
        /// <summary>
        /// Builds a new metadata object on every read, so its StringTable lookups and parsing
        /// repeat.
        /// </summary>
        public BatteryDiagnosticMetaData MetaData => new BatteryDiagnosticMetaData();

        /// <summary>
        /// input is ignored; the test runs with null input, and cancellation and progress go
        /// directly to BatteryTest.
        /// </summary>
        public async Task<BatteryDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            new IXVEVO.CDX.Utils.MgrTran.TranslationManager().LocalizedResource = StringTable.GetString4();
            var rm = new ReturnCodeMapper();
            var enc = new WinDiagsEncoder(_logger);

            var vi = new DiagnosticID.WinDiagsVersionInfo()
            {
                TestId = (UInt16)DiagTestId.BatteryTest,
                TestType = 0,
            };
            var taskResponses = new List<ITaskResponse>();

            // The second argument is the flag BatteryHealthMonitor sets to true; here it is false.
            var btResponse = await new BatteryTest(battSystemInformation, false).ExecuteAsync(cancellationToken, progress, null);

            // The enum is cast to int and formatted as a decimal string for the mapper, so a
            // result value of 0 is looked up as "0".
            var returnCode = rm.MapReturnCode(((int)btResponse.ResultCode).ToString());
            var did = new DiagnosticID(_logger, btResponse, returnCode, enc, vi, appMetaData);
            did.PopulateIDs();
            // The entry receives the mapped WinDiags code, plus the same StringTable string for
            // each of its last three arguments.
            var btEvent = new EventEntry135(btResponse, appMetaData, systemInformation, did, returnCode.WinDiagsCode,
                StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());
            await _eventWriter.WriteEventAsync(btEvent.GetPayload());

            // The event is attached only after the write completes, so a response carrying an
            // event has already been written.
            btResponse.Event = btEvent;
            taskResponses.Add(btResponse);
            return new BatteryDiagnosis(MetaData, taskResponses);
        }
    }


    /// <summary>
    /// Read-only result container; DiagnoseAsync never supplies an overall response, so that
    /// property is null for its diagnoses.
    /// </summary>
    public class BatteryDiagnosis : IDiagnosis
    {
        private readonly ITaskMetaData _diagnosticMetaData;
        private readonly IList<ITaskResponse> _taskResponses;
        private readonly ITaskResponse _overallDiagnosticResponse;

        public BatteryDiagnosis(ITaskMetaData diagnosticMetaData = null, IList<ITaskResponse> taskResponses = null, ITaskResponse overallDiagnosticResponse = null)
        {
            _diagnosticMetaData = diagnosticMetaData;
            _taskResponses = taskResponses;
            _overallDiagnosticResponse = overallDiagnosticResponse;
        }

        public ITaskMetaData DiagnosticMetaData => _diagnosticMetaData;

        public IList<ITaskResponse> TaskResponses => _taskResponses;

        public ITaskResponse OverallDiagnosticResponse => _overallDiagnosticResponse;
    }

    /// <summary>
    /// TaskDescription uses the same table entry as the health monitor metadata, and TaskVersion
    /// uses the same entry as the AC adapter metadata; a string that does not parse makes the Guid
    /// or Version constructor throw.
    /// </summary>
    public class BatteryDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; } = StringTable.GetString398();

        public string TaskDescription { get; } = StringTable.GetString399();

        public Guid TaskGuid { get; } = new Guid(StringTable.GetString400());

        public Version TaskVersion { get; } = new Version(StringTable.GetString47());
    }
}
