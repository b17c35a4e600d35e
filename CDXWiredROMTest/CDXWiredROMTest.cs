using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CDXCore;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using ToolFrameworkPackage;

namespace WelroLia;

/// <summary>
/// Runs the CDX network ROM diagnostic on Ethernet adapters, one instance per adapter, one
/// adapter at a time. The NIC ROM diagnostic of this version (NICWirelessROMDiagnostic) takes the
/// adapter type from the device identifier, so it serves wired adapters as well.
/// </summary>
public class CDXWiredROMTest : CDXToolWrapperBase
{
    private const string PercentUpdatePrefix = "::CDXPercentUpdate::";
    private const string InstanceSeparator = " #";

    private static readonly SemaphoreSlim _wiredSemaphore = new SemaphoreSlim(1, 1);

    private readonly Guid id;
    private NICWirelessROMDiagnostic _diagnostic;
    private CDXNetworkExecutionDataContext _dataContext;
    private CDXExecutionEventContext _eventContext;
    protected HardwareData<NetworkDevice> _networkDevices { get; init; }

    public CDXWiredROMTest(IToolGuids guids, HardwareData<NetworkDevice> networkDevices)
    {
        id = guids.GetGuid(GetType().Name);
        _networkDevices = networkDevices;
        _diagnostic = new NICWirelessROMDiagnostic();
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
            _dataContext = new CDXNetworkExecutionDataContext();
            _eventContext = new CDXExecutionEventContext();
            OutputDataReceived($"{PercentUpdatePrefix}{0}");
            IInstanceDictionary<NetworkDevice> devices = GetDictionary(_networkDevices.Data);
            CDXDeviceIdMapper.CDXNICDeviceIdentifier deviceID = new CDXDeviceIdMapper.CDXNICDeviceIdentifier()
            {
                Name = devices[instance].Name,
                DUID = devices[instance].PnpDeviceId,
                Type = DeviceType.ETHERNET.ToString()
            };

            if (!(_diagnostic.PreFlight(_cancellationToken.Token, deviceID).IsSuccess))
            {
                _cancellationToken.Cancel();
            }
            _eventContext.ExecutionUpdates += LocalConsumer;
            var result = _diagnostic.Execute(_cancellationToken.Token, deviceID, _eventContext, _dataContext);
            _diagnostic.PostFlight(_cancellationToken.Token, deviceID);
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
