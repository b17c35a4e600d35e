/*
 * Runs a network adapter ROM diagnostic and turns its outcome into a CDX execution result. The two
 * shorter Execute overloads chain into the four-argument one, adding a new event context and a new
 * network data context. That overload builds a logger, an event writer and a progress source, then
 * runs DecoupledROMDiagnostic and blocks until it finishes. It logs the response and maps the
 * first task response through GetCDXResult. Cancellation is rethrown as CDXTaskCanceledException
 * carrying log data, and any other non-CDX exception is wrapped in CDXException.
 */
using CDXCore.Events;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK.Logging;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using HPCDXTestsWrapperNIC;
using System.Threading;
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    public sealed class NICWirelessROMDiagnostic : CDXBaseDiagnostic<CDXNetworkExecutionDataContext>
    {
        /// <inheritdoc/>
        public override string InstanceLabel => Id.ToString();
        /// <inheritdoc/>
        public override Guid Id => Guid.Empty;
        /// <summary>
        /// Name of the diagnostic
        /// </summary>
        public string Name => Resources.NICWirelessROMDiagnostic_Name;
        /// <summary>
        /// Description of the diagnostic
        /// </summary>
        public string Description => Resources.NICWirelessROMDiagnostic_Description;
        /// <summary>
        /// Executes pre-flight for a network ROM Diagnosis
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        /// <exception cref="CDXTaskCanceledException"></exception>
        /// <exception cref="CDXException"></exception>
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            try
            {
                // PreFlight makes no device checks. Its only failure is a cancellation already
                // requested on the token, which is reported with the item's logs.
                cancellation.ThrowIfCancellationRequested();
                return new CDXResult(true, Resources.NICWirelessROMDiagnostic_Success
                );
            }
            catch (OperationCanceledException)
            {
                throw CDXNetworkData.ThrowExceptionWithLogs(new CDXTaskCanceledException(), item);
            }
        }
        /// <summary>
        /// Executes the diagnostic
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device) => Execute(cancellation, device, new CDXExecutionEventContext());
        /// <summary>
        /// Executes the diagnostic
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="device"></param>
        /// <param name="eHandler"></param>
        /// <returns></returns>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler) => Execute(cancellation, device, eHandler, new CDXNetworkExecutionDataContext());
        /// <summary>
        /// Executes the diagnostic
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="item"></param>
        /// <param name="eHandler"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        /// <exception cref="CDXNoCompatibleDevicesException"></exception>
        /// <exception cref="CDXDiagnosticCouldNotCompleteException"></exception>
        /// <exception cref="CDXException"></exception>
        /// <exception cref="CDXTaskCanceledException"></exception>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item, CDXExecutionEventContext eHandler, CDXNetworkExecutionDataContext context)
        {
            try
            {
                // A new logger is created on every run, writing to the path that LogHelper
                // supplies.
                LoggerEngine Logger = new LoggerEngine("NICWirelessROM", LogHelper.LogFileNamePath());
                IEventWriter writer = new CDXConnectionEventWriter();
                // Each progress value from the diagnostic is forwarded to eHandler with an empty
                // message. When eHandler is null, the null-conditional call drops the report.
                ProgressEventSource<int> nicCDXExecutionEventSource = new(new Action<int>((p) =>
                {
                    eHandler?.Invoke(this, new CDXUpdateEventArgs(p, Resources.EmptyString));
                }
               ), cancellation);
                // Device items from api are pointing, so we need to create a new list
                IList<IDevice> dItem = ((INICDeviceIdentifier)item).ToOneLongListDevice();
                // Check if the task is cancelled
                cancellation.ThrowIfCancellationRequested();
                // The ROM run takes a default ROMTestInput, so nothing from the context reaches
                // the diagnostic.
                INICROMTaskFactory taskfactory = new NICROMTaskFactory();
                ROMTestInput diagnosisParams = new();
                var result = new DecoupledROMDiagnostic(Logger, taskfactory, writer, dItem).DiagnoseAsync(cancellation, nicCDXExecutionEventSource, diagnosisParams);
                // GetAwaiter().GetResult() blocks the calling thread until the diagnosis
                // completes. A failure surfaces as its own exception rather than an
                // AggregateException, so the catch filters below see it directly.
                ROMDiagnosis diag = result.GetAwaiter().GetResult();
                // Log the information produced by the CDX
                LogCDXResponse(diag);
                // LogCDXResponse runs before this check, so it is also called when diag is null.
                if (diag != null)
                {
                    return GetCDXResult(diag, item);
                }
                else
                {
                    throw new CDXDiagnosticCouldNotCompleteException(Resources.Unexpected_Result_Null);
                }
            }
            catch (OperationCanceledException)
            {
                // Fill in server log with readable text
                CDXNetworkData data = CDXNetworkData.FromNetworkTaskResponse(CDXTaskCanceledException.ExceptionDetail, item);
                // The log lines come from the fixed cancellation detail text and the item, not
                // from any partial diagnosis. A cancel anywhere in the try block, including inside
                // DiagnoseAsync, ends here.
                throw new CDXTaskCanceledException().WithLogs(data.ToLogData().ToArray());
            }
            catch (Exception e) when (e is not CDXException)
            {
                // CDXException instances pass through unchanged. Any other exception, such as a
                // failed cast of item to INICDeviceIdentifier, is wrapped with the original as the
                // inner exception.
                throw new CDXException(Resources.DiagnosticCouldNotComplete_CdxException, e);
            }
        }
        /// <summary>
        /// Executes post-flight for a network ROM Diagnosis
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            // PostFlight does no work and always reports success.
            return new CDXResult(true, Resources.NICWirelessROMDiagnostic_Success
                );
        }
        /// <summary>
        /// Would return the result of the execution of the network ROM diagnostic
        /// </summary>
        /// <param name="diagResults"></param>
        /// <param name="deviceItem"></param> // NOSONAR
        /// <returns></returns>
        /// <exception cref="CDXDiagnosticCouldNotCompleteException"></exception>
        public CDXExecutionResult GetCDXResult(IDiagnosis diagResults, IDeviceIdentifier deviceItem)
        {
            if (diagResults is null)
            {
                throw new CDXDiagnosticCouldNotCompleteException(Resources.Unexpected_Result_Null);
            }

            // Only the first task response is used. An empty TaskResponses makes First throw
            // InvalidOperationException, which Execute then wraps in CDXException.
            CDXNetworkData data = CDXNetworkData.FromNetworkTaskResponse(diagResults.TaskResponses.First().ResultDescription, deviceItem);
            List<string> log = data.ToLogData();

            // The same first response is cast to ROMTaskResponse to get its Event. A response of
            // any other type throws InvalidCastException.
            return (new CDXExecutionResult()).DetermineTestResult(diagResults, log, ((ROMTaskResponse)diagResults.TaskResponses.First()).Event);
        }
        /// <summary>
        /// Picks a device item in priority order. If DUID, DeviceInstanceID or DeviceID is
        /// non-empty, it waits for the device service to be ready and converts the identifier
        /// directly. Only when all three are null or empty does it query the wired and WiFi adapter
        /// services.
        /// </summary>
        private IDeviceItem GetDeviceTask(CancellationToken token, IDeviceIdentifier item)
        {
            IDeviceItem DeviceItem;
            if (item.DUID is null || item.DUID == string.Empty)
            {
                if (item.DeviceInstanceID is null || item.DeviceInstanceID == string.Empty)
                {
                    if (item.DeviceID is null || item.DeviceID == string.Empty)
                    {
                        token.ThrowIfCancellationRequested();
                        IList<IDeviceItem> deviceList = DeviceQueries.GetDevices(token, [DeviceServiceNames.NetworkAdapterService, DeviceServiceNames.NetworkAdapterWiFiService]);
                        token.ThrowIfCancellationRequested();
                        DeviceItem = deviceList.FirstOrDefault(device => device.Name == item.Name);
                        // If no adapter has a matching Name, the first adapter listed is used.
                        // DeviceItem stays null only when the query returns no devices.
                        DeviceItem ??= deviceList.FirstOrDefault();
                    }
                    else
                    {
                        DeviceQueries.CheckIfServiceIsReady(token);
                        DeviceItem = item.ToDeviceItem();
                    }
                }
                else
                {
                    DeviceQueries.CheckIfServiceIsReady(token);
                    DeviceItem = item.ToDeviceItem();
                }
            }
            else
            {
                DeviceQueries.CheckIfServiceIsReady(token);
                DeviceItem = item.ToDeviceItem();
            }

            // This null check also catches a null returned by ToDeviceItem on the direct paths.
            if (DeviceItem is null)
            {
                throw new CDXNoCompatibleDevicesException(Resources.NICWirelessROMDiagnostic_NoDevice);
            }

            return DeviceItem;
        }
    }
}
