/*
 * Runs the AC adapter test once and returns its outcome as a diagnosis. DiagnoseAsync executes an
 * ACAdapterTest against the injected battery system information, then converts the test's result
 * code through ReturnCodeMapper. It builds and populates a DiagnosticID from that mapping, writes
 * an EventEntry135 payload through the event writer, and attaches the event to the response. It
 * returns the single response inside an ACAdapterDiagnosis with newly built metadata. The event
 * write is awaited before the diagnosis is created, so an exception from the writer comes out of
 * DiagnoseAsync and no diagnosis is returned.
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
    public class ACAdapterNewDiagnostic : ICDXDiagnostic<ACAdapterDiagnosis, object, ACADapterDiagnosticMetaData>
    {
        IBattSystemInformation battSystemInformation;
        IBatteryInformation batteryInformation;
        private readonly ILogger _logger;
        private readonly IEventWriter _eventWriter;
        private IAppMetaData appMetaData = new AppMetaData();
        private ISystemInformation systemInformation = new SystemInformation();

        /// <summary>
        /// The logger is used at once, so a null logger throws here. The is-check leaves
        /// batteryInformation null when the given object does not also implement
        /// IBatteryInformation.
        /// </summary>
        public ACAdapterNewDiagnostic(IEventWriter eventWriter, ILogger logger, IBattSystemInformation battSystemInformation)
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
        /// Each read creates a new instance, so the StringTable lookups and the Guid and Version
        /// parsing run again on every access, including the one in DiagnoseAsync's return.
        /// </summary>
        public ACADapterDiagnosticMetaData MetaData => new ACADapterDiagnosticMetaData();

        /// <summary>
        /// The input argument is not read; the test is executed with null input, and the token and
        /// progress reporter are handed straight to it.
        /// </summary>
        public async Task<ACAdapterDiagnosis> DiagnoseAsync(CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            new IXVEVO.CDX.Utils.MgrTran.TranslationManager().LocalizedResource = StringTable.GetString4();
            var rm = new ReturnCodeMapper();
            var enc = new WinDiagsEncoder(_logger);

            // Tags the encoded IDs with the AC adapter test ID and test type 0.
            var vi = new DiagnosticID.WinDiagsVersionInfo()
            {
                TestId = (UInt16)DiagTestId.ACAdapterTest,
                TestType = 0,
            };
            var taskResponses = new List<ITaskResponse>();

            var acAdapterResponse = await new ACAdapterTest(battSystemInformation).ExecuteAsync(cancellationToken, progress, null);
            // MapReturnCode takes a string, so the enum result is cast to int and then formatted
            // in decimal; a result whose value is 3 is looked up as "3".
            var returnCode = rm.MapReturnCode(((int)acAdapterResponse.ResultCode).ToString());
            var did = new DiagnosticID(_logger, acAdapterResponse, returnCode, enc, vi, appMetaData);
            // The IDs are filled in before did is passed to the event entry, so the entry receives
            // the populated object.
            did.PopulateIDs();
            var acAdapterEvent = new EventEntry135(acAdapterResponse, appMetaData, systemInformation, did, returnCode.WinDiagsCode,
                StringTable.GetString5(), StringTable.GetString5(), StringTable.GetString5());
            await _eventWriter.WriteEventAsync(acAdapterEvent.GetPayload());

            // Attaching the event lets callers of the diagnosis reach it through TaskResponses.
            acAdapterResponse.Event = acAdapterEvent;
            taskResponses.Add(acAdapterResponse);
            return new ACAdapterDiagnosis(MetaData, taskResponses);
        }
    }


    /// <summary>
    /// Read-only holder whose arguments all default to null; DiagnoseAsync passes no overall
    /// response, so OverallDiagnosticResponse is null on diagnoses it builds.
    /// </summary>
    public class ACAdapterDiagnosis : IDiagnosis
    {
        private readonly ITaskMetaData _diagnosticMetaData;
        private readonly IList<ITaskResponse> _taskResponses;
        private readonly ITaskResponse _overallDiagnosticResponse;

        public ACAdapterDiagnosis(ITaskMetaData diagnosticMetaData = null, IList<ITaskResponse> taskResponses = null, ITaskResponse overallDiagnosticResponse = null)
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
    /// Property values come from StringTable when an instance is constructed; the Guid and Version
    /// constructors throw if those strings are not in a parsable format.
    /// </summary>
    public class ACADapterDiagnosticMetaData : ITaskMetaData
    {
        public string TaskName { get; }= StringTable.GetString128();

        public string TaskDescription { get; }= StringTable.GetString129();

        public Guid TaskGuid { get; } = new Guid(StringTable.GetString130());

        public Version TaskVersion { get; }=new Version(StringTable.GetString47());
    }
}
