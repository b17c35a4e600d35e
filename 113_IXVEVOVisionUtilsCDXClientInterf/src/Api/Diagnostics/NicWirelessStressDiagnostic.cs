/*
 * Runs a wireless NIC stress diagnostic using credentials supplied at run time through the shared
 * data context. The Execute overloads chain as in the ROM diagnostic, with the shortest ones
 * creating a default CDXNicWirelessStressExecutionDataContext. The main Execute first blocks in
 * GetWirelessandIP until the context's Synced data holds a non-empty WifiName, so another party
 * must fill it in, or the token must be cancelled. It then runs DecoupledWirelessStressDiagnostic
 * synchronously with that name and code and maps the first task response to a result. Cancellation
 * and non-CDX failures are handled the same way as in the ROM diagnostic.
 */
using CDXCore.Events;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK.Logging;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using HPCDXTestsWrapperNIC;
using System.Threading;
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    public sealed class NicWirelessStressDiagnostic : CDXBaseDiagnostic<CDXNicWirelessStressExecutionDataContext>
    {
        /// <summary>
        /// Not used by the wait, which keeps each run's credentials in its own locals.
        /// </summary>
        private static string _wifiName;
        private static string _wifiCode;
        /// <inheritdoc/>
        public override string InstanceLabel => Id.ToString();
        /// <inheritdoc/>
        public override Guid Id => Guid.Empty;
        /// <summary>
        /// Executes pre-flight for a network stress Diagnosis
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        /// <exception cref="CDXTaskCanceledException"></exception>
        /// <exception cref="CDXException"></exception>
        /// <InheritDoc/>
        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            try
            {
                // PreFlight only checks for a pending cancel and does not look at the shared
                // credentials.
                cancellation.ThrowIfCancellationRequested();
                return new CDXResult(true, Resources.NIC_Stress_Info_Success);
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
        /// <InheritDoc/>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device) => Execute(cancellation, device, new CDXExecutionEventContext());
        /// <summary>
        /// Executes the diagnostic
        /// </summary>
        /// <param name="cancellation"></param>
        /// <param name="device"></param>
        /// <param name="eHandler"></param>
        /// <returns></returns>
        /// <InheritDoc/>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler) => Execute(cancellation, device, eHandler, new CDXNicWirelessStressExecutionDataContext());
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
        /// <InheritDoc/>
        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item, CDXExecutionEventContext eHandler, CDXNicWirelessStressExecutionDataContext context)
        {
            try
            {
                LoggerEngine Logger = new LoggerEngine("NicWirelessStress", LogHelper.LogFileNamePath());
                IEventWriter writer = new CDXConnectionEventWriter();
                ProgressEventSource<int> nicCDXExecutionEventSource = new(new Action<int>((p) =>
                {
                    // A null eHandler just skips the progress update.
                    if (eHandler is not null)
                    {
                        eHandler.Invoke(this, new CDXUpdateEventArgs(p, Resources.EmptyString));
                    }
                }
               ), cancellation);
                // Device items from api are pointing, so we need to create a new list
                IList<IDevice> dItem = ((INICDeviceIdentifier)item).ToOneLongListDevice();
                // Check if the task is cancelled
                cancellation.ThrowIfCancellationRequested();
                INICWSTaskFactory taskfactory = new WirelessStressTaskFactory();
                // Execute waits here until a name is supplied. A cancel during the wait reaches
                // the OperationCanceledException handler below.
                NICWirelessTestInput diagnosisParams = GetWirelessandIP(cancellation, context);
                var result = new DecoupledWirelessStressDiagnostic(Logger, taskfactory, writer, dItem).DiagnoseAsync(cancellation, nicCDXExecutionEventSource, diagnosisParams);
                // The run blocks the calling thread until the diagnosis completes, and exceptions
                // arrive unwrapped.
                WirelessStressDiagnosis diag = result.GetAwaiter().GetResult();
                // Log the information produced by the CDX
                LogCDXResponse(diag);
                // LogCDXResponse has already run by this point, even when diag is null.
                if (diag is not null)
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
                // Cancel logs come from the fixed cancellation detail text, so credentials already
                // read are not included.
                throw new CDXTaskCanceledException().WithLogs(data.ToLogData().ToArray());
            }
            catch (Exception e) when (e is not CDXException)
            {
                // CDXException and its subtypes are rethrown as they are. Anything else is wrapped
                // with the original as the inner exception.
                throw new CDXException(Resources.DiagnosticCouldNotComplete_CdxException, e);
            }
        }
        /// <summary>
        /// Polls the shared data about every 100 ms until WifiName is non-empty, then returns the
        /// name and code as a NICWirelessTestInput. Execute uses that result as the stress run's
        /// input.
        /// </summary>
        private NICWirelessTestInput GetWirelessandIP(CancellationToken token, CDXNicWirelessStressExecutionDataContext context)
        {
            NICWirelessTestInput input = null!;
            string wifiName = string.Empty;
            string wifiCode = string.Empty;
            // The loop ends on the first pass that finds a non-empty name. Example: a name set at
            // about 350 ms is read on the pass at about 400 ms, and one more 100 ms sleep follows
            // before the loop exits.
            while (wifiName == string.Empty)
            {
                token.ThrowIfCancellationRequested();
                // The name and code are read in the same Borrow call, so they come from one visit
                // to the shared instance. input is rebuilt on every pass but is returned only
                // after a name has been copied.
                context.SharedData.Borrow((data) =>
                {
                    // A null WifiName makes Length throw NullReferenceException, which Execute
                    // wraps in CDXException.
                    if (data.WifiName.Length > 0)
                    {
                        wifiName = data.WifiName;
                        // WifiCode is copied even when empty; only the name decides whether the
                        // wait ends.
                        wifiCode = data.WifiCode;
                    }
                    input = new NICWirelessTestInput
                    {
                        AccessPointName = wifiName,
                        AccessPointPassword = wifiCode
                    };
                });
                // Cancellation is checked at the top of each pass, so a cancel is noticed within
                // about one sleep.
                Thread.Sleep(100);
            }
            // This final check stops a cancel that arrived during the last sleep from starting the
            // stress run.
            token.ThrowIfCancellationRequested();
            return input;
        }
        /// <summary>
        /// Executes post-flight for a network stress Diagnosis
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
        /// Would return the result of the execution of the network stress diagnostic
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

            // Only the first task response is used. An empty TaskResponses throws
            // InvalidOperationException.
            CDXNetworkData data = CDXNetworkData.FromNetworkTaskResponse(diagResults.TaskResponses.First().ResultDescription, deviceItem);
            List<string> log = data.ToLogData();

            // The first response must be a WirelessStressTaskResponse; any other type throws
            // InvalidCastException.
            return (new CDXExecutionResult()).DetermineTestResult(diagResults, log, ((WirelessStressTaskResponse)diagResults.TaskResponses.First()).Event);
        }
        /// <summary>
        /// Uses the same priority as the ROM version: DUID, then DeviceInstanceID, then DeviceID,
        /// converting directly when one is non-empty. These direct paths make no readiness check,
        /// and the fallback queries only NetworkAdapterService.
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
                        IList<IDeviceItem> deviceList = DeviceQueries.GetDevices(token, DeviceServiceNames.NetworkAdapterService);
                        token.ThrowIfCancellationRequested();
                        DeviceItem = deviceList.FirstOrDefault(device => device.Name == item.Name);
                        // With no Name match, the first adapter listed is used. The result is null
                        // only when no adapters are returned.
                        DeviceItem ??= deviceList.FirstOrDefault();
                    }
                    else
                    {
                        DeviceItem = item.ToDeviceItem();
                    }
                }
                else
                {
                    DeviceItem = item.ToDeviceItem();
                }
            }
            else
            {
                DeviceItem = item.ToDeviceItem();
            }

            // This check also covers a null returned from ToDeviceItem.
            if (DeviceItem is null)
            {
                throw new CDXNoCompatibleDevicesException(Resources.NICWirelessROMDiagnostic_NoDevice);
            }

            return DeviceItem;
        }
    }
}
