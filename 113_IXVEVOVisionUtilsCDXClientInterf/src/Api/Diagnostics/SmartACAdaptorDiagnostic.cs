/*
 * Runs the smart AC adapter check as a CDX diagnostic. PreFlight and PostFlight only report
 * success unless cancellation was requested. The full Execute overload builds a battery system
 * information object, hands it to the adapter diagnostic, and runs that diagnostic synchronously
 * with no input, forwarding progress to the event handler. GetCDXResult turns the first response's
 * adapter result into four labelled log lines and derives the CDX result from them. Cancellation
 * and unexpected exceptions are translated the same way as in the other diagnostics.
 */
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using System;
using System.Linq;
using System.Threading;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    /// <summary>
    /// Diagnostic providing equipment test information for SMART AC Adapter
    /// </summary>
    public sealed class SmartACAdaptorDiagnostic : CDXBaseDiagnostic<CDXBatteryExecutionDataContext>
    {
        private readonly DevelopmentLogger log = DevelopmentLogger.getInstance();
        public override Guid Id => Guid.Empty;

        /// <summary>
        /// Tests the flag instead of throwing, so no OperationCanceledException needs catching
        /// here.
        /// </summary>
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            if (cancellation.IsCancellationRequested)
            {
                throw new CDXTaskCanceledException();
            }
            return new CDXResult(true, Resource_Strings.B);
        }

        /// <summary>
        /// Supplies a fresh event context and passes the call on.
        /// </summary>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
        {
            return Execute(cancellation, device, new CDXExecutionEventContext());
        }

        /// <summary>
        /// Supplies a fresh battery data context and defers to the four-argument overload.
        /// </summary>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler)
        {
            return Execute(cancellation, device, eHandler, new CDXBatteryExecutionDataContext());
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item, CDXExecutionEventContext eHandler, CDXBatteryExecutionDataContext context)
        {
            try
            {
                ILogger logger = new LoggerEngine(Resource_Strings.BC, LogHelper.LogFileNamePath(), 0);

                // This one instance is shared by the adapter diagnostic and the BatteryTest built
                // below.
                IBattSystemInformation BattSystemInformation = new HPQWMIBattSystemInformation(0);
                SmartACAdapterNewDiagnostic acAdapter = new SmartACAdapterNewDiagnostic(new Writer(), logger, BattSystemInformation);

                BatteryTest batteryTest = new BatteryTest(BattSystemInformation, false);

                IProgress<int> progress = new ProgressEventSource<int>(percentage =>
                {
                    CDXUpdateEventArgs args = new CDXUpdateEventArgs(percentage, Resource_Strings.C, null);
                    eHandler?.Invoke(this, args);
                }, cancellation);
                // Checked before the diagnosis starts, so a cancellation raised during setup skips
                // it.
                cancellation.ThrowIfCancellationRequested();

                // Passes null as the input and blocks until the async diagnosis completes, so its
                // exceptions surface unwrapped to the catch blocks below.
                ACAdapterDiagnosis diagResults = acAdapter.DiagnoseAsync(cancellation, progress, null).GetAwaiter().GetResult();
                LogCDXResponse(diagResults);

                if (diagResults == null)
                {
                    throw new CDXDiagnosticCouldNotCompleteException(Resource_Strings.O);
                }
                return GetCDXResult(diagResults);
            }
            catch (OperationCanceledException)
            {
                // Attaches only the cancel detail text as log data, with no per-device data.
                throw new CDXTaskCanceledException().WithLogs(CDXTaskCanceledException.ExceptionDetail);
            }
            catch (Exception exception) when (exception is not CDXException)
            {
                log.Log(Resource_Strings.P);
                log.Log(Resource_Strings.Q);
                log.Log(exception.Message);
                if (exception.StackTrace != null)
                    log.Log(exception.StackTrace);
                throw new CDXException(Resource_Strings.S, exception);
            }
        }

        public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            return new CDXResult(true, Resource_Strings.B);
        }

        /// <summary>
        /// Reads only the first task response. First() throws when there are none, and the cast
        /// throws unless it is an ACAdapterTestResponse. Its four adapter fields become log lines
        /// in a fixed order: test result, smart status, adapter type, trace log.
        /// </summary>
        public CDXExecutionResult GetCDXResult(ACAdapterDiagnosis diagResults)
        {
            if (diagResults == null)
                throw new CDXDiagnosticCouldNotCompleteException(Resource_Strings.O);

            var result = ((ACAdapterTestResponse)diagResults.TaskResponses.First()).BatteryAcAdapterResult;

            var log = new System.Collections.Generic.List<string>();
            AddLog(log, Resource_Strings.BH, result.m_acAdapterTestResult);
            AddLog(log, Resource_Strings.BI, result.m_smartAdapterStatus);
            AddLog(log, Resource_Strings.BJ, result.m_acAdapterType);
            AddLog(log, Resource_Strings.BK, result.m_traceLog);

            return new CDXExecutionResult().DetermineTestResult(diagResults, log, ((ACAdapterTestResponse)diagResults.TaskResponses.First()).Event);
        }

        /// <summary>
        /// Each line is the label, then Resource_Strings.BL, then the value's text. Interpolating a
        /// null value yields an empty string, so a null field leaves an empty value part.
        /// </summary>
        private void AddLog(System.Collections.Generic.List<string> log, string label, object value)
        {
            string auxLog = $"{label}{Resource_Strings.BL}{value}";
            log.Add(auxLog);
        }
    }
}
