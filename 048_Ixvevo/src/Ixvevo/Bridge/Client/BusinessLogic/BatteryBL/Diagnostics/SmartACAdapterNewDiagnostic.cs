/*
 * Runs the smart AC adapter test once and turns its response into a diagnosis that carries an
 * event. DiagnoseAsync awaits SmartACAdapterTest.ExecuteAsync and maps the response's result code
 * to a ReturnCode. It then builds and populates a DiagnosticID from that code, writes an
 * EventEntry135 payload through the event writer and attaches the event to the response. Finally
 * it wraps that single response in an ACAdapterDiagnosis. The system information given to the
 * constructor is handed to each new test run.
 */
using IXVEVO.Vision.Utils.Logging;
using CDXCore;
using CDXCore.BaseClasses;
using CDXCore.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using IXVEVO.CDX.Utils.MgrTran;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;
using BatteryAdapterHelpers;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics
{
    /// <summary>
    /// This new file "SmartACAdapterNewDiagnostic.cs" is used because of the use of CDXCore.
    /// </summary>
    public class SmartACAdapterNewDiagnostic : ICDXDiagnostic<ACAdapterDiagnosis, object, SmartACADapterDiagnosticMetaData>
    {
        readonly ILogger _logger;
        readonly IEventWriter _eventWriter;
        private IBattSystemInformation battSystemInformation = null;
        IBatteryInformation batteryInformation = null;
        IAppMetaData appMetaData = new AppMetaData();
        ISystemInformation systemInformation = new SystemInformation();
        public SmartACAdapterNewDiagnostic(IEventWriter eventWriter, ILogger logger, IBattSystemInformation battSystemInformation)
        {
            _logger = logger;
            // The severity is set on the logger instance that was passed in, so the change is
            // visible to anything else holding that same logger.
            _logger.SetLogSeverity(-1);
            this.battSystemInformation = battSystemInformation;
            _eventWriter = eventWriter;
            // batteryInformation is set only when the injected object also implements
            // IBatteryInformation; otherwise it stays null.
            if (battSystemInformation is IBatteryInformation)
            {
                batteryInformation = battSystemInformation as IBatteryInformation;
            }
        }

        /// <summary>
        /// Creates a new metadata object on every access; its values all come from
        /// ConstantCacheData.
        /// </summary>
        public SmartACADapterDiagnosticMetaData MetaData
        {
            get { return new SmartACADapterDiagnosticMetaData(); }
        }


        public async Task<ACAdapterDiagnosis> DiagnoseAsync(System.Threading.CancellationToken cancellationToken, IProgress<int> progress, object input)
        {
            TranslationManager translationManager = new TranslationManager();
            translationManager.LocalizedResource = ConstantCacheData.GetInstance().test_115bff75;
            IReturnCodeMapper returnCodeMapper = new ReturnCodeMapper();
            IWinDiagsEncoder encoder = new WinDiagsEncoder(_logger);
            ReturnCode result;
            DiagnosticID id;
            // A fixed test id and type that DiagnosticID receives with the response and return
            // code.
            DiagnosticID.WinDiagsVersionInfo winDiagsVersionInfo = new DiagnosticID.WinDiagsVersionInfo
            {
                TestId = 0x1b,
                TestType = 0
            };
            IList<ITaskResponse> taskResponseList = new List<ITaskResponse>();
            // A new SmartACAdapterTest is made on each call, so its timing and progress fields
            // start over every time; the input argument is not forwarded and null is passed
            // instead.
            ACAdapterTestResponse response = await new SmartACAdapterTest(this.battSystemInformation).ExecuteAsync(cancellationToken, progress, null);
            // The integer result code is mapped through its decimal string form.
            result = returnCodeMapper.MapReturnCode(response.ResultCode.ToString());
            id = new DiagnosticID(_logger, response, result, encoder, winDiagsVersionInfo, this.appMetaData);
            id.PopulateIDs();
            var evt = new EventEntry135(response, this.appMetaData, this.systemInformation, id, result.WinDiagsCode, string.Empty, string.Empty, string.Empty);
            // The payload is written before the event is attached to the response, so an exception
            // from WriteEventAsync ends the method without returning a diagnosis.
            await this._eventWriter.WriteEventAsync(evt.GetPayload());
            response.Event = evt;
            taskResponseList.Add(response);
            // The list always holds exactly one response, and the third argument is null.
            return new ACAdapterDiagnosis(this.MetaData, taskResponseList, null);
        }
    }
}
