/*
 * Runs the wireless module test with an access point name and code taken from a shared data
 * context. Execute first blocks in GetInput, polling the shared data until a non-empty name
 * appears, and then hands the resulting input to DecoupledWirelessModuleDiagnostic. That
 * diagnostic runs synchronously with a progress source feeding the event handler. The result comes
 * from the first task response. Cancellation and unexpected exceptions are mapped as in the IRQ
 * diagnostic: a CDXTaskCanceledException with device logs, or a wrapping CDXException.
 */
using CDXCore.Events;
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    using CDXCore.Interfaces;
    using Data;
    using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
    using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;
    using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
    using IXVEVO.Vision.HW.Devices;
    using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
    using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
    using HPCDXTestsWrapperNIC;
    using Logging;
    using System;
    using System.Linq;
    using System.Threading;
    using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;


    /// <summary>
    /// Start wireless module test diagnostic workflow to ensure the firmware connection to the wireless module is good.
    /// </summary>
    public sealed class NicWirelessModuleTestDiagnostic : CDXBaseDiagnostic<CDXNicWirelessModuleTestExecutionDataContext>
    {

        private static string _wifiName;
        private static string _wifiCode;

        /// <inheritdoc />
        public override Guid Id => Guid.Empty;
        /// <inheritdoc />
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            try
            {
                cancellation.ThrowIfCancellationRequested();


                return new CDXResult(true, AppResources.Reason_AllCriteriaPass);
            }
            catch (OperationCanceledException)
            {
                // A cancelled token is turned into a CDXTaskCanceledException that carries the
                // item's logs.
                throw CDXNetworkData.ThrowExceptionWithLogs<CDXTaskCanceledException>(new CDXTaskCanceledException(), item);
            }

        }
        /// <inheritdoc />
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
        {
            return Execute(cancellation, device, new CDXExecutionEventContext());
        }

        /// <inheritdoc />
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler)
        {
            // The default context holds the skip placeholder for both name and code, so GetInput
            // reads that placeholder.
            return Execute(cancellation, device, eHandler, new CDXNicWirelessModuleTestExecutionDataContext());
        }

        /// <inheritdoc />
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item, CDXExecutionEventContext eHandler, CDXNicWirelessModuleTestExecutionDataContext context)
        {
            try
            {
                var logger = new LoggerEngine("CDXClientInterface",   LogHelper.LogFileNamePath());
                var broker = new EmbeddedEventsBridge();

                void Progress(int x) => eHandler?.Invoke(this, new CDXUpdateEventArgs(x, AppResources.Header_GetDeviceInfo));
                var progressListener = new ProgressEventSource<int>(Progress, cancellation);


                var deviceList = ((INICDeviceIdentifier)item).ToOneLongListDevice();
                cancellation.ThrowIfCancellationRequested();

                var taskFactory = new WirelessModuleTaskFactory();

                // GetInput must finish before the diagnostic starts; it can block for as long as
                // the shared name stays empty.
                var nicparams = GetInput(cancellation, context);

                // GetResult() rethrows the task's own exception, so cancellation still reaches the
                // OperationCanceledException catch below.
                var diag = new DecoupledWirelessModuleDiagnostic(logger, taskFactory, broker, deviceList).DiagnoseAsync(cancellation, progressListener, nicparams)
                    .GetAwaiter().GetResult();
                LogCDXResponse(diag);

                if (diag == null)
                    throw new CDXDiagnosticCouldNotCompleteException(AppResources.Error_DiagnosticCouldNotComplete);

                return GetCDXResult(diag, item);
            }
            catch (OperationCanceledException)
            {
                var diagnosisLog = CDXNetworkData.FromNetworkTaskResponse(CDXTaskCanceledException.ExceptionDetail, item);
                throw new CDXTaskCanceledException().WithLogs(diagnosisLog.ToLogData().ToArray());
            }
            catch (Exception ex) when (!(ex is CDXException))
            {
                // CDX exceptions thrown above pass through the filter unchanged; only other
                // exceptions are wrapped.
                throw new CDXException(AppResources.Error_UnexpectedExceptionRunningDiagnostic, ex);
            }
        }

        /// <summary>
        /// Polls every 100 ms and ends only when a non-empty name has been read or the token is
        /// cancelled. For example, if the shared name is empty on the first pass, the input gets an
        /// empty name and the loop sleeps. If a caller later sets the name to "A" and the code to
        /// "B", the next pass copies both, builds the input from them and exits after its sleep.
        /// </summary>
        private NICWirelessTestInput GetInput(CancellationToken cancellation, CDXNicWirelessModuleTestExecutionDataContext c)
        {
            NICWirelessTestInput input = null;
            // The values start empty so values from an earlier run cannot end the loop
            // at once; being local, they are not shared between runs.
            string wifiName = string.Empty;
            string wifiCode = string.Empty;

            while (wifiName == string.Empty)
            {
                cancellation.ThrowIfCancellationRequested();
                // Reading inside Borrow keeps the name and code from one consistent snapshot of
                // the shared data.
                c.SharedData.Borrow(data =>
                {
                    // The code is copied only together with a non-empty name, so an empty name
                    // leaves both locals at their empty start values.
                    if (data.WifiName.Length > 0)
                    {

                        wifiName = data.WifiName;
                        wifiCode = data.WifiCode;
                    }
                    // The input is rebuilt on every pass, so the one returned holds the values
                    // from the pass that ended the loop.
                    input = new NICWirelessTestInput() { AccessPointName = wifiName, AccessPointPassword = wifiCode };

                });

                Thread.Sleep(100);
            }
            // The final check catches a cancellation that arrives during the last sleep, so no
            // input is returned once the token is cancelled.
            cancellation.ThrowIfCancellationRequested();

            return input;
        }

        /// <inheritdoc />
        public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            return new CDXResult(true, AppResources.Reason_AllCriteriaPass);
        }

        /// <summary>
        /// Only the first task response is used. First() throws on an empty list, and the cast
        /// throws unless that response is a WirelessModuleTaskResponse.
        /// </summary>
        public CDXExecutionResult GetCDXResult(IDiagnosis diagResults, IDeviceIdentifier deviceItem)
        {
            if (diagResults == null)
                throw new CDXDiagnosticCouldNotCompleteException(AppResources.Error_DiagnosticCouldNotComplete);

            var logData = CDXNetworkData.FromNetworkTaskResponse(diagResults.TaskResponses.First().ResultDescription, deviceItem).ToLogData();
            var resultEvent = ((WirelessModuleTaskResponse)diagResults.TaskResponses.First()).Event;

           return new CDXExecutionResult().DetermineTestResult(diagResults, logData, resultEvent);
        }

        /// <summary>
        /// When all three identifiers are null or empty, it queries only WiFi devices, prefers a
        /// name match and otherwise takes the first. When any identifier is present, it converts
        /// the identifier directly, without a service readiness check. Either path throws
        /// CDXNoCompatibleDevicesException when no device results.
        /// </summary>
        private IDeviceItem GetDeviceItem(CancellationToken cancellation, IDeviceIdentifier item)
        {
            IDeviceItem deviceItem;

            if ((item.DUID == null || item.DUID == string.Empty) &&
                         (item.DeviceInstanceID == null || item.DeviceInstanceID == string.Empty) &&
                         (item.DeviceID == null || item.DeviceID == string.Empty))
            {

                cancellation.ThrowIfCancellationRequested();
                var devices = DeviceQueries.GetDevices(cancellation, AppResources.SourceInfoWIFI);
                cancellation.ThrowIfCancellationRequested();

                deviceItem = devices.FirstOrDefault(deviceItem => deviceItem.Name == item.Name);

                if (deviceItem == null)
                    deviceItem = devices.FirstOrDefault();
            }
            else
            {

                deviceItem = item.ToDeviceItem();
            }

            if (deviceItem == null)
                throw new CDXNoCompatibleDevicesException(AppResources.Error_NoCompatibleDevicesFound);

            return deviceItem;
        }
    }
}
