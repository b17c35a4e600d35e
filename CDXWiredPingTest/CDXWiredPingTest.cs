using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using CDXCore.Interfaces;
using HPCDXTestsWrapperNIC;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Diagnostics;
using Ixvevo.Bridge.Client.SDKs.CDXConnectionSDK.Logging;
using IXVEVO.Vision.Utils.CDXClientInterface;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;
using IXVEVO.Vision.Utils.Logging;
using ToolFrameworkPackage;

namespace WelroLia;

/// <summary>
/// Runs the network ping diagnosis on Ethernet adapters, one instance per adapter, one adapter at
/// a time. This version has no CDX wired ping diagnostic object, so the test drives the network
/// business logic's ping diagnosis (DecoupledPingDiagnostic) as the CDX NIC diagnostics drive
/// theirs: the adapter goes in as a wired LAN device, and an empty address with no timeout makes
/// the diagnosis ping the adapter's DHCP server.
/// </summary>
public class CDXWiredPingTest : CDXToolWrapperBase
{
    private const string PercentUpdatePrefix = "::CDXPercentUpdate::";
    private const string InstanceSeparator = " #";

    private static readonly SemaphoreSlim _wiredSemaphore = new SemaphoreSlim(1, 1);

    private readonly Guid id;
    private CDXExecutionEventContext _eventContext;
    protected HardwareData<NetworkDevice> _networkDevices { get; init; }

    public CDXWiredPingTest(IToolGuids guids, HardwareData<NetworkDevice> networkDevices)
    {
        id = guids.GetGuid(GetType().Name);
        _networkDevices = networkDevices;
    }

    public override List<string> Instances
    {
        get
        {
            return _networkDevices.Data
                .Where(c => c.IsEthernetAdapter)
                .Select(c => $"{c.Name}{InstanceSeparator}{c.AdapterIndex}")
                .ToList();
        }
    }

    public override bool ExPreInstall()
    {
        return Instances.Any();
    }

    public override Guid Id => id;

    public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
    {
        await _wiredSemaphore.WaitAsync();
        try
        {
            _cancellationToken = new CancellationTokenSource();
            _eventContext = new CDXExecutionEventContext();
            OutputDataReceived($"{PercentUpdatePrefix}{0}");
            IInstanceDictionary<NetworkDevice> devices = GetDictionary(_networkDevices.Data);
            CDXDeviceIdMapper.CDXNICDeviceIdentifier deviceID = new CDXDeviceIdMapper.CDXNICDeviceIdentifier()
            {
                Name = devices[instance].Name,
                DUID = devices[instance].PnpDeviceId,
                Type = DeviceType.WiredLan.ToString()
            };

            _eventContext.ExecutionUpdates += LocalConsumer;
            var result = Ping(_cancellationToken.Token, deviceID);
            FrameworkContext.ConsumeCDXExecutionResult(result);
            return result.ToBoolResult();
        }
        catch (CDXException ex)
        {
            FrameworkContext.ConsumeCDXException(ex);
            return ex.ToBoolResult();
        }
        finally
        {
            _cancellationToken.Dispose();
            _cancellationToken = new CancellationTokenSource();
            _wiredSemaphore.Release();
        }
    }

    private ICDXExecutionResult Ping(CancellationToken cancellation, CDXDeviceIdMapper.CDXNICDeviceIdentifier item)
    {
        try
        {
            LoggerEngine logger = new LoggerEngine("NICWiredPing", LogHelper.LogFileNamePath());
            ProgressEventSource<int> progress = new ProgressEventSource<int>(p => _eventContext.Invoke(this, new CDXUpdateEventArgs(p, string.Empty)), cancellation);
            IList<IDevice> devices = item.ToOneLongListDevice();
            cancellation.ThrowIfCancellationRequested();
            PingTestInput pingInput = new PingTestInput() { IPAddress = string.Empty, Timeout = -1 };
            PingDiagnosis diag = new DecoupledPingDiagnostic(logger, new NICPingTaskFactory(), new CDXConnectionEventWriter(), devices)
                .DiagnoseAsync(cancellation, progress, pingInput)
                .GetAwaiter().GetResult();
            if (diag is null || !diag.TaskResponses.Any())
            {
                throw new CDXDiagnosticCouldNotCompleteException(CDXExecutionMessages.NoDiagnosticResults);
            }
            List<string> log = CDXNetworkData.FromNetworkTaskResponse(diag.TaskResponses.First().ResultDescription, item).ToLogData();
            return new CDXExecutionResult().DetermineTestResult(diag, log, ((PingTaskResponse)diag.TaskResponses.First()).Event);
        }
        catch (OperationCanceledException)
        {
            CDXNetworkData data = CDXNetworkData.FromNetworkTaskResponse(CDXTaskCanceledException.ExceptionDetail, item);
            throw new CDXTaskCanceledException().WithLogs(data.ToLogData().ToArray());
        }
        catch (Exception e) when (e is not CDXException)
        {
            throw new CDXException(CDXExecutionMessages.UnexpectedError, e);
        }
    }

    private void LocalConsumer(object? sender, CDXUpdateEventArgs e)
    {
        OutputDataReceived($"{PercentUpdatePrefix}{e.Percentage ?? 0}");
    }

    private IInstanceDictionary<NetworkDevice> GetDictionary(IEnumerable<NetworkDevice> devices)
    {
        return new InstanceDictionary<NetworkDevice>(devices.ToDictionary(c => $"{c.Name}{InstanceSeparator}{c.AdapterIndex}", c => c));
    }

    public override string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null) => throw new NotSupportedException();

    protected override IResultMetaData ResultMetaData => throw new NotSupportedException();
}
