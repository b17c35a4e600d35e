/*
 * Runs the battery test with its health flag set and returns the single response as a
 * BatteryHealthMonitorDiagnosis. Its constructors let callers supply either battery interface and
 * fill the other field when the object implements both. DiagnoseAsync reads only
 * battSystemInformation. After the test, the result code is mapped, diagnostic IDs are populated,
 * and an EventEntry135 payload is written and awaited. The event is then stored on the response
 * before the diagnosis is built.
 */
using System;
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
    /// <summary>
    /// Same flow as the battery diagnostic but runs the battery test in health mode; it reuses the
    /// battery test ID and reports its own health monitor metadata.
    /// </summary>
    public class BatteryHealthMonitor : ICDXDiagnostic<BatteryHealthMonitorDiagnosis, object, BatteryHealthMonitorMetaData>
    {
        IBattSystemInformation battSystemInformation;
        IBatteryInformation batteryInformation;
        private readonly ILogger _logger;
        private readonly IEventWriter _eventWriter;
        private IAppMetaData appMetaData = new AppMetaData();
        private ISystemInformation systemInformation = new SystemInformation();

        /// <summary>
        /// SetLogSeverity runs on the logger at once, so a null logger throws. batteryInformation
        /// is assigned only when the object also implements IBatteryInformation.
        /// </summary>
        public BatteryHealthMonitor(IEventWriter eventWriter, ILogger logger, IBattSystemInformation battSystemInformation)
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
        /// If the object lacks IBattSystemInformation, battSystemInformation stays null and is
        /// passed as null to BatteryTest.
        /// </summary>
        public BatteryHealthMonitor(IEventWriter eventWriter, ILogger logger, IBatteryInformation battInformation)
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
        /// The metadata is the health monitor type defined below, so the name and GUID reported
        /// are the health monitor's.
        /// </summary>
        public BatteryHealthMonitorMetaData MetaData => new BatteryHealthMonitorMetaData();

        /// <summary>
        /// The input parameter is not used; null is passed to the test as its input, while the
        /// token and progress reporter are forwarded unchanged.
        /// </summary>
        public async Task<BatteryHealthMonitorDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            new IXVEVO.CDX.Utils.MgrTran.TranslationManager().LocalizedResource = StringTable.GetString4();
            var rm = new ReturnCodeMapper();
            var enc = new WinDiagsEncoder(_logger);

            // With the same test ID and test type 0 as the plain battery diagnostic, the encoded
            // IDs differ only through the test response and mapped return code.
            var vi = new DiagnosticID.WinDiagsVersionInfo()
            {
                TestId = (UInt16)DiagTestId.BatteryTest,
                TestType = 0,
            };
            var taskResponses = new List<ITaskResponse>();

            // Passing true as the second argument is the only difference in how this class and
            // BatteryDiagnostic execute BatteryTest.
            var btResponse = await new BatteryTest(battSystemInformation, true).ExecuteAsync(cancellationToken, progress, null);

            // MapReturnCode receives the result's integer value as a decimal string; for example,
            // a value of 2 becomes "2".
            var returnCode = rm.MapReturnCode(((int)btResponse.ResultCode).ToString());
            var did = new DiagnosticID(_logger, btResponse, returnCode, enc, vi, appMetaData);
            did.PopulateIDs();
            // The mapped WinDiags code is passed explicitly, and the same StringTable value fills
            // the last three arguments.
            var btEvent = new EventEntry135(btResponse, appMetaData, systemInformation, did, returnCode.WinDiagsCode,
                StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());
            await _eventWriter.WriteEventAsync(btEvent.GetPayload());

            // Set only after the awaited write, so an exception from the writer leaves the
            // response without an event.
            btResponse.Event = btEvent;
            taskResponses.Add(btResponse);
            return new BatteryHealthMonitorDiagnosis(MetaData, taskResponses);
        }
    }


    /// <summary>
    /// All constructor arguments are optional and stored as given; no overall response is passed by
    /// DiagnoseAsync, so it stays null.
    /// </summary>
    public class BatteryHealthMonitorDiagnosis : IDiagnosis
    {
        private readonly ITaskMetaData _diagnosticMetaData;
        private readonly IList<ITaskResponse> _taskResponses;
        private readonly ITaskResponse _overallDiagnosticResponse;

        public BatteryHealthMonitorDiagnosis(ITaskMetaData diagnosticMetaData = null, IList<ITaskResponse> taskResponses = null, ITaskResponse overallDiagnosticResponse = null)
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
    /// TaskDescription reuses the battery diagnostic's entry, but TaskName and TaskGuid come from
    /// different entries; any unparsable GUID or version string throws when an instance is created.
    /// </summary>
    public class BatteryHealthMonitorMetaData : ITaskMetaData
    {
        public string TaskName { get; } = StringTable.GetString140();

        public string TaskDescription { get; } = StringTable.GetString399();

        public Guid TaskGuid { get; } = new Guid(StringTable.GetString401());

        public Version TaskVersion { get; } = new Version(StringTable.GetString47());
    }
}
