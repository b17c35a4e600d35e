/*
 * Runs the wired network adapter ROM diagnostic for one device identifier and turns its outcome
 * into a CDX execution result. The two shorter Execute overloads supply a new event context and a
 * new network data context, and both end in the four-argument Execute. That overload builds a
 * logger, an event writer and a progress source, expands the identifier into a device list and
 * blocks on the decoupled ROM diagnostic. It then logs the diagnosis and hands it to GetCDXResult.
 * PreFlight only checks for cancellation, and PostFlight always reports success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CDXCore.Interfaces;
using CDXFramework.Resources.Constants;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Resources;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK.Logging;
using IXVEVO.Vision.Models.Models;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Resources;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using HPCDXTestsWrapperNIC;
using IXVEVO.Vision.HW.Devices;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    public sealed class NICWiredROMDiagnostic : CDXBaseDiagnostic<CDXNetworkExecutionDataContext>
    {
        public override string InstanceLabel
        {
            get { return Id.ToString(); }
        }

        public override Guid Id
        {
            get { return Guid.Empty; }
        }
        
        public string Name
        {
            get { return CDXName.NICROM; }
        }

        public string Description
        {
            get { return CDXDescription.NICROM; }
        }

        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            try
            {
                cancellation.ThrowIfCancellationRequested();
                return new CDXResult(true,CDXDiagnosticMessages.SuccessfullyRan);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is turned into a CDXTaskCanceledException that carries this
                // device's network log data, built and returned by the helper.
                throw CDXNetworkData.ThrowExceptionWithLogs(new CDXTaskCanceledException(), item);
            }
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
        {
            return Execute(cancellation, device, new CDXExecutionEventContext());
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler)
        {
            return Execute(cancellation, device, eHandler, new CDXNetworkExecutionDataContext());
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item, CDXExecutionEventContext eHandler, CDXNetworkExecutionDataContext context)
        {
            try
            {
                LoggerEngine logger = new LoggerEngine(Package.CommonLoggerPluginName, Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business.LogHelper.LogFileNamePath(), LogLevel.All);
                IEventWriter eventWriter = new CDXEventWriter();    
                // Each progress report goes to the caller's handler, tagged with the ROM category.
                // If the handler is null, reports are dropped.
                ProgressEventSource<int> progress =
                    new ProgressEventSource<int>(
                        evt =>
                        {
                            eHandler?.Invoke(this,
                                new CDXUpdateEventArgs(evt, CDXWiredROMData.ROMCategory, null));
                        }, cancellation);                                        
                // The identifier must be a NIC identifier. Any other type raises
                // InvalidCastException, which the last catch wraps as an unexpected error.
                IList<IDevice> devices = ((INICDeviceIdentifier)item).ToOneLongListDevice();
                cancellation.ThrowIfCancellationRequested();
                INICROMTaskFactory factory = new NICROMTaskFactory();
                ROMTestInput ROMinput = new ROMTestInput();
               
                // GetAwaiter().GetResult() blocks until the async diagnosis ends and rethrows its
                // own exception rather than an AggregateException, so a cancellation inside it
                // still reaches the OperationCanceledException handler.
                ROMDiagnosis diagResults = new DecoupledROMDiagnostic(logger, factory, eventWriter, devices)
                    .DiagnoseAsync(cancellation, progress, ROMinput)
                    .GetAwaiter().GetResult();
                // Logging runs before the null check, so LogCDXResponse also receives a null
                // diagnosis.
                LogCDXResponse(diagResults);                
                if (diagResults != null)
                {
                    return GetCDXResult(diagResults, item);
                }
                throw new CDXDiagnosticCouldNotCompleteException(CDXExecutionMessages.NoDiagnosticResults);
            }
            catch (OperationCanceledException)
            {
                //Task cancelled during device request
                CDXNetworkData network = CDXNetworkData.FromNetworkTaskResponse(CDXTaskCanceledException.ExceptionDetail, item);
                //Throw wrapped exception with Logs
                throw new CDXTaskCanceledException().WithLogs(network.ToLogData().ToArray());
            }
            catch (Exception ex) when (!(ex is CDXException))
            {
                // Exceptions that are not CDXException types are wrapped with the original as the
                // inner exception. CDXException types pass through unchanged.
                throw new CDXException(CDXExecutionMessages.UnexpectedError, ex);
            }
        }
        
        public override ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            return new CDXResult(true,CDXDiagnosticMessages.SuccessfullyRan);
        }

        public CDXExecutionResult GetCDXResult(IDiagnosis diagResults, IDeviceIdentifier deviceItem)
        {
            if (diagResults == null)
            {
                throw new CDXDiagnosticCouldNotCompleteException(CDXExecutionMessages.NoDiagnosticResults);
            }

            // Only the first task response is read. An empty TaskResponses makes First throw
            // InvalidOperationException.
            List<string> networkDiagData = CDXNetworkData.FromNetworkTaskResponse(
                diagResults.TaskResponses.First().ResultDescription, deviceItem).ToLogData();

            // The first response must be a ROMTaskResponse, because its Event decides the result
            // together with the diagnosis and the log data.
            return new CDXExecutionResult().DetermineTestResult(diagResults, networkDiagData,
                ((ROMTaskResponse)diagResults.TaskResponses.First()).Event);
        }

        private IDeviceItem GetDevice(CancellationToken cancellation, IDeviceIdentifier item)
        {
            IDeviceItem device;
            //If a Device Id was NOT passed in
            if ((item.DUID == null || item.DUID == string.Empty)
                && (item.DeviceInstanceID == null || item.DeviceInstanceID == string.Empty)
                && (item.DeviceID == null || item.DeviceID == string.Empty))
            {
                // With no DUID, no instance id and no device id, the device comes from a query.
                // The first device whose Name equals the requested name is used, otherwise the
                // first device returned.
                cancellation.ThrowIfCancellationRequested();
                IList<IDeviceItem> AllDevices = DeviceQueries.GetDevices(cancellation, new List<string>(){CDXDeviceName.NDI, CDXDiagnosticMessages.NetworkAddress});

                cancellation.ThrowIfCancellationRequested();

                //From the list of avaliable NICs try to get the one that has the reguested name
                device = AllDevices.FirstOrDefault(d => (d.Name == item.Name));

                //if that fails, try to get the first/primary  NIC
                if (device == null)
                {
                    device = AllDevices.FirstOrDefault();
                }
            }
            else
            {
                // When any identifier is given, the service must be ready before the identifier is
                // converted directly.
                DeviceQueries.CheckIfServiceIsReady(cancellation);
                device = item.ToDeviceItem();
            }

            if (device == null)
            {
                // Reached when the query returns no devices or the conversion yields null.
                throw new CDXNoCompatibleDevicesException(CDXInitializationMessages.NicNotFound);
            }

            return device;

        }

    }
}
