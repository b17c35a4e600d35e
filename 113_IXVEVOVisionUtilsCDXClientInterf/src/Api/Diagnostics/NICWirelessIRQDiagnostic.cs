/*
 * Runs the wireless adapter IRQ diagnostic and turns its outcome into a CDX result. PreFlight and
 * PostFlight only report a pass, apart from a cancellation check in PreFlight. The shorter Execute
 * overloads add a default event context and data context, then call the four-argument form. That
 * form wraps the device in a one-item list, runs DecoupledIRQDiagnostic synchronously with a
 * progress source that reports to the event handler, and builds the result from the first task
 * response. A cancellation becomes a CDXTaskCanceledException carrying device logs, and any other
 * non-CDX exception is wrapped in a CDXException.
 */
using CDXCore.Events;
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    using CDXCore.Interfaces;
    using Data;
    using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
    using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
    using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
    using IXVEVO.Vision.HW.Devices;
    using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
    using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
    using HPCDXTestsWrapperNIC;
    using Logging;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;

    /// <summary>
    ///     A diagnostic to check the interrupt (IRQ) handling of the wireless network adapter.
    /// </summary>
    public sealed class NICWirelessIRQDiagnostic : CDXBaseDiagnostic<CDXNetworkExecutionDataContext>
    {
        /// <inheritdoc />
        public override string InstanceLabel => Id.ToString();

        /// <inheritdoc />
        public override Guid Id => Guid.Empty;

        public string Name => AppResources.NICIRQDiagnosticName;

        public string Description => AppResources.NICIRQDiagnosticDesc;

        /// <inheritdoc />
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            try
            {
                CDXCmnData.GetInstance().LogOut.Error(LogLevel.Default, Name + AppResources.PreFlightHeader);
                // The token is the only thing checked; a cancelled token leads to the catch below,
                // which rethrows as a CDXTaskCanceledException with the device's logs.
                cancellation.ThrowIfCancellationRequested();
                CDXCmnData.GetInstance().LogOut.Error(LogLevel.Default, Name + AppResources.PreFlightEndHeader);
                return new CDXResult(true, AppResources.Reason_AllCriteriaPass);
            }
            catch (OperationCanceledException)
            {
                CDXCmnData.GetInstance().LogOut.Error(LogLevel.Default, Name + AppResources.PreFlightCancelMessage);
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
            return Execute(cancellation, device, eHandler, new CDXNetworkExecutionDataContext());
        }

        /// <inheritdoc />
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item, CDXExecutionEventContext eHandler, CDXNetworkExecutionDataContext context)
        {
            try
            {
                var logger = new LoggerEngine("CDXClientInterface",   LogHelper.LogFileNamePath());
                var broker = new EmbeddedEventsBridge();

                // Forwards each progress value to the event handler under the device-info header;
                // with a null handler, progress is dropped.
                void Progress(int x) => eHandler?.Invoke(this, new CDXUpdateEventArgs(x, AppResources.Header_GetDeviceInfo));
                var progressListener = new ProgressEventSource<int>(Progress, cancellation);

                // The cast throws InvalidCastException when the item is not an
                // INICDeviceIdentifier, and the second catch then wraps it in a CDXException.
                var deviceList = ((INICDeviceIdentifier)item).ToOneLongListDevice();
                cancellation.ThrowIfCancellationRequested();

                INICIRQTaskFactory taskFactory = new NICIRQTaskFactory();

                // Blocking through GetAwaiter().GetResult() rethrows the task's own exception
                // instead of an AggregateException, so an OperationCanceledException still reaches
                // the first catch. A plain new object is passed as the input argument.
                var diag = new DecoupledIRQDiagnostic(logger, taskFactory, broker, deviceList).DiagnoseAsync(cancellation, progressListener, new object()).GetAwaiter().GetResult();


                LogCDXResponse(diag);

                if (diag == null)
                    throw new CDXDiagnosticCouldNotCompleteException(AppResources.Error_DiagnosticCouldNotComplete);

                return GetCDXResult(diag, item);
            }
            catch (OperationCanceledException)
            {
                // The cancellation logs are built from the fixed exception detail text, not from
                // any partial diagnosis.
                var diagnosisLog = CDXNetworkData.FromNetworkTaskResponse(CDXTaskCanceledException.ExceptionDetail, item);
                throw new CDXTaskCanceledException().WithLogs(diagnosisLog.ToLogData().ToArray()); //NOSONAR
            }
            catch (Exception ex) when (!(ex is CDXException))
            {
                // The filter lets CDX exceptions thrown above, such as could-not-complete, pass
                // through unchanged. Only other exceptions are wrapped here.
                throw new CDXException(AppResources.Error_UnexpectedExceptionRunningDiagnostic, ex);
            }
        }


        /// <inheritdoc />
        public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            return new CDXResult(true, AppResources.Reason_AllCriteriaPass);
        }

        /// <summary>
        /// Only the first task response is used, both for the log text and for the event. First()
        /// throws on an empty response list, and the cast throws if that response is not an
        /// IRQTaskResponse.
        /// </summary>
        public CDXExecutionResult GetCDXResult(IDiagnosis diagResults, IDeviceIdentifier deviceItem)
        {
            if (diagResults == null)
                throw new CDXDiagnosticCouldNotCompleteException(AppResources.Error_DiagnosticCouldNotComplete);

            var logData = CDXNetworkData.FromNetworkTaskResponse(diagResults.TaskResponses.First().ResultDescription, deviceItem).ToLogData();
            var resultEvent = ((IRQTaskResponse)diagResults.TaskResponses.First()).Event;

            return new CDXExecutionResult().DetermineTestResult(diagResults, logData, resultEvent);

        }

        /// <summary>
        /// When DUID, instance ID and device ID are all null or empty, it queries WiFi and
        /// Bluetooth devices, prefers one whose name matches the item, and otherwise takes the
        /// first. If any ID is present, it calls the service readiness check and then converts the
        /// identifier directly. Both paths throw CDXNoCompatibleDevicesException when no device
        /// results.
        /// </summary>
        private IDeviceItem GetDeviceItem(CancellationToken cancellation, IDeviceIdentifier item)
        {
            IDeviceItem deviceItem;

            if ((item.DUID == null || item.DUID == string.Empty) &&
                         (item.DeviceInstanceID == null || item.DeviceInstanceID == string.Empty) &&
                         (item.DeviceID == null || item.DeviceID == string.Empty))
            {
                cancellation.ThrowIfCancellationRequested();
                var devices = DeviceQueries.GetDevices(cancellation, new List<string> { AppResources.SourceInfoWIFI, AppResources.SourceInfoBT });
                cancellation.ThrowIfCancellationRequested();

                deviceItem = devices.FirstOrDefault(deviceItem => deviceItem.Name == item.Name);

                if (deviceItem == null)
                    deviceItem = devices.FirstOrDefault();
            }
            else
            {
                DeviceQueries.CheckIfServiceIsReady(cancellation);
                deviceItem = item.ToDeviceItem();

            }

            if (deviceItem == null)
                throw new CDXNoCompatibleDevicesException(AppResources.Error_NoCompatibleDevicesFound);

            return deviceItem;
        }
    }
}
