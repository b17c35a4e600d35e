/*
 * Runs the wired network adapter ping diagnostic for one device identifier and turns its outcome
 * into a CDX execution result. The shorter Execute overloads supply new contexts and end in the
 * four-argument Execute. That overload picks a ping target through GetDefaultGateway, blocks on
 * the decoupled ping diagnostic and passes the diagnosis to GetCDXResult. GetDefaultGateway reads
 * an address and a timeout from the context's shared data and falls back to a DNS lookup. The
 * adapter check in PreFlight runs only when the overload taking isCommandLine is called with true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using CDXCore.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK.Logging;
using IXVEVO.Vision.Models.Models;
using IXVEVO.Vision.Utils.Logging;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.CDXClientInterface.Resources;
using IXVEVO.Vision.HW.Devices;
using HPCDXTestsWrapperNIC;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics
{
    public sealed class NicWiredPingDiagnostic : CDXBaseDiagnostic<CDXNicPingExecutionDataContext>
    {
        public override string InstanceLabel
        {
            get { return Id.ToString(); }
        }

        public override Guid Id
        {
            get { return Guid.Empty; }
        }
        
        /// <summary>
        ///     Verify at least one active network interface exists to run the ping diagnostic.
        ///     Only Ethernet (NetworkInterfaceType.Ethernet) interfaces are considered.
        /// </summary>
        private bool IsActNetInterfaceExist()
        {
            // An interface qualifies only if it is Ethernet, has at least one gateway address and
            // is up. Its description, lowercased before each check, must contain none of the six
            // excluded strings. If there are no interfaces, the result is false.
            return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet &&
                  n.GetIPProperties().GatewayAddresses.Any() && n.OperationalStatus == OperationalStatus.Up 
                  && !n.Description.ToLower().Contains(CDXDiagnosticMessages.Virtual)
                  && !n.Description.ToLower().Contains(CDXDiagnosticMessages.virtual_cust_1)
                  && !n.Description.ToLower().Contains(CDXDiagnosticMessages.VMware)
                  && !n.Description.ToLower().Contains(CDXDiagnosticMessages.vmware_cust_1)
                  && !n.Description.ToLower().Contains(CDXDiagnosticMessages.VMWare)
                  && !n.Description.ToLower().Contains(CDXDiagnosticMessages.vmware_cust_2));
        }

        public override ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item)
        {
            // The overridden entry point passes false, so it never checks for adapters.
            return PreFlight(cancellation, item, false);
        }

        public ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier item, bool isCommandLine)
        {
            try
            {
                cancellation.ThrowIfCancellationRequested();
                // In command-line mode only: ensure at least one adapter exists.
                if (isCommandLine)
                {
                    // A missing adapter is reported as a failed result, not as an exception.
                    return IsActNetInterfaceExist() ? new CDXResult(true, CDXDiagnosticMessages.SuccessfullyRan) : new CDXResult( false, CDXDiagnosticMessages.NoNetworkAdapterFound);
                }
                return new CDXResult(true,CDXDiagnosticMessages.SuccessfullyRan);
            }
            catch (OperationCanceledException)
            {
                // Cancellation becomes a CDXTaskCanceledException carrying this device's network
                // log data.
                throw CDXNetworkData.ThrowExceptionWithLogs(new CDXTaskCanceledException(), item);
            }
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device)
        {
            return Execute(cancellation, device, new CDXExecutionEventContext());
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler)
        {
            return Execute(cancellation, device, eHandler, new CDXNicPingExecutionDataContext());
        }

        public override ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier item, CDXExecutionEventContext eHandler, CDXNicPingExecutionDataContext context)
        {
            try
            {
                LoggerEngine logger = new LoggerEngine(Package.CommonLoggerPluginName, Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business.LogHelper.LogFileNamePath(), LogLevel.All);
                IEventWriter eventWriter = new CDXEventWriter();
                // Each progress report goes to the caller's handler, tagged with the ping
                // category. If the handler is null, reports are dropped.
                ProgressEventSource<int> progress = new ProgressEventSource<int>(evt => { eHandler?.Invoke(this, new CDXUpdateEventArgs(evt, CDXNicPingData.PingCategory, null)); }, cancellation);
                // A non-NIC identifier raises InvalidCastException, which the last catch wraps as
                // an unexpected error.
                IList<IDevice> devices = ((INICDeviceIdentifier)item).ToOneLongListDevice();
                cancellation.ThrowIfCancellationRequested();
                INICPingTaskFactory factory = new NICPingTaskFactory();
                PingTestInput PingInput = new PingTestInput();
                // GetDefaultGateway can throw before any ping runs. It returns null when the
                // shared data holds a null address, and that case falls back to the GoogleDNS
                // constant.
                string defaultGateway = GetDefaultGateway(context, item);
                if (string.IsNullOrEmpty(defaultGateway))
                {
                    PingInput.IPAddress = CDXDiagnosticMessages.GoogleDNS;
                }
                else 
                {
                    PingInput.IPAddress = defaultGateway;
                }
                // The timeout is fixed at 30 whatever value the shared data holds.
                PingInput.Timeout = 30;
                // Blocking with GetAwaiter().GetResult() rethrows the original exception, so a
                // cancellation inside the diagnosis still reaches the cancellation handler.
                PingDiagnosis diagResults = new DecoupledPingDiagnostic(logger, factory, eventWriter, devices)
                    .DiagnoseAsync(cancellation, progress, PingInput)
                    .GetAwaiter().GetResult();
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

        private string GetDefaultGateway(CDXNicPingExecutionDataContext c, IDeviceIdentifier d)
        {
            IPAddress[] ips = null;

            // DNS resolution runs on every call, even when the shared data supplies an address. A
            // failed lookup throws SocketException, which Execute wraps as an unexpected error.
            ips = Dns.GetHostAddresses(CDXDiagnosticMessages.NetworkAddress);

            string ip_addr = CDXDiagnosticMessages.GoogleDNS;
            int timeout = 5;

            // When Borrow runs the callback, the stored address replaces the initial GoogleDNS
            // value. The stored timeout replaces 5 only when it is non-zero, so a stored 0 keeps
            // 5.
            c.SharedData.Borrow(p =>
            {
                ip_addr = p.IPAddress;
                if (p.TimeOut != 0) //user provided timeout value will be takem if the given value is non-zero
                    timeout = p.TimeOut;
            });

            // Only an empty stored address triggers the DNS fallback. A null address is returned
            // as it is.
            if (ip_addr == string.Empty)
            {
                if (ips.Any())
                {
                    // Because the list is known to be non-empty, the first resolved address is
                    // used in its IPv4-mapped form.
                    ip_addr = ips.FirstOrDefault()?.MapToIPv4()?.ToString() ?? string.Empty;
                }
                //If err, cant find/acccess ip
                else
                {
                    // No stored address and no resolved address leaves no target, so this throws
                    // with the device's log data.
                    throw CDXNetworkData.ThrowExceptionWithLogs(new CDXRequiredInfoMissing(CDXDiagnosticMessages.NoDefaultGateway), d);
                }
            }
            return ip_addr;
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

            // The first response must be a PingTaskResponse, because its Event decides the result.
            return new CDXExecutionResult().DetermineTestResult(diagResults, networkDiagData,
                ((PingTaskResponse)diagResults.TaskResponses.First()).Event);
        }

        /// <summary>
        ///    Utilize the ResultCode in order to determine 
        ///    if it is a faiure or pass
        /// </summary>
        /// <param name="testResult"></param>
        /// <returns>true if its not a failure code</returns>
        private bool DetermineTestResult(BaseDiagnosticResult testResult)
        {
            // A code whose decimal text starts with 2 passes. For example, 2995716 gives '2' and
            // returns true. A negative code starts with '-', which int.Parse rejects with
            // FormatException.
            if (int.Parse(testResult.DiagnosticResponse.ResultCode.ToString()[0].ToString()) == 2)
                return true;

            // 6-digit diagnostic code
            int code = testResult.DiagnosticResponse.ResultCode % 1000000;
            // Any other code is reduced to its last six digits, so 7995716 becomes 995716. Every
            // listed case and the default return false, so only the leading-2 check above returns
            // true.
            switch (code)
            {
                case 995000:
                    return false;
                case 995686:
                    return false;
                case 995716:
                    return false;
                case 995717:
                    return false;
                case 995718:
                    return false;
                case 995719:
                    return false;
                case 995721:
                    return false;
                case 995722:
                    return false;
                case 995723:
                    return false;
                case 995725:
                    return false;
                case 995794:
                    return false;
                case 995795:
                    return false;
                case 995796:
                    return false;
                default:
                    /* Test Failure */
                    return false;
            }
        }

        private IDeviceItem GetDevice(CancellationToken cancellation, IDeviceIdentifier item)
        {
            IDeviceItem device;
            //If a Device Id was NOT passed in
            if ((item.DUID == null || item.DUID == string.Empty)
                && (item.DeviceInstanceID == null || item.DeviceInstanceID == string.Empty)
                && (item.DeviceID == null || item.DeviceID == string.Empty))
            {
                // With no DUID, no instance id and no device id, the device comes from a query on
                // the network address name. The first device matching the requested Name is used,
                // otherwise the first device returned.
                cancellation.ThrowIfCancellationRequested();
                IList<IDeviceItem> AllDevices = DeviceQueries.GetDevices(cancellation, CDXDiagnosticMessages.NetworkAddress);


                cancellation.ThrowIfCancellationRequested();

                //From the list of avaliable NICs try to get the one that has the reguested name
                device = AllDevices.FirstOrDefault(d => (d.Name == item.Name));

                //if that fails, try to get the first/primary NIC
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
                // Reached when the query finds no devices or the conversion yields null.
                throw new CDXNoCompatibleDevicesException(CDXInitializationMessages.NicNotFound);
            }

            return device;

        }

    }
}
