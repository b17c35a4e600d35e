using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Data;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Diagnostics;
using IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Wraps the CDX disk read verify diagnostic as a tool, one instance per discovered drive
    /// (its physical drive path), run one drive at a time.
    /// </summary>
    public class CDXDiskReadVerifyTest : CDXToolWrapperBase
    {
        private const string PercentUpdatePrefix = "::CDXPercentUpdate::";

        private readonly DiskReadVerifyDiagnostic _diagnostic;
        private CDXStorageExecutionDataContext _dataContext;
        private CDXExecutionEventContext _eventContext;
        private readonly Guid id;
        private static readonly SemaphoreSlim _driveSemaphore = new SemaphoreSlim(1, 1);
        private HardwareData<IHdd> _hdds { get; }

        public CDXDiskReadVerifyTest(IToolGuids guids, HardwareData<IHdd> hdds)
        {
            this.id = guids.GetGuid(GetType().Name);
            this._hdds = hdds;
            this._diagnostic = new DiskReadVerifyDiagnostic();
        }

        public override List<string> Instances => _hdds.Data.OrderBy(hdd => hdd.DstIndex).Select(hdd => hdd.PhysicalDrive).ToList();

        public override bool ExPreInstall() => CachedCDXInfo.AreCDXPrerequisitesMet<DiskReadVerifyDiagnostic>() && Instances.Any();

        public override Guid Id => id;

        protected override IResultMetaData ResultMetaData => throw new NotImplementedException();

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string? instance = null, string? commandLineArgs = null)
        {
            await _driveSemaphore.WaitAsync();

            try
            {
                _cancellationToken = new CancellationTokenSource();
                _dataContext = new CDXStorageExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();
                var idents = CDXDeviceIdMapper.MapDRV(MapHdds(_hdds.Data), instance);
                if (!_diagnostic.PreFlight(_cancellationToken.Token, idents).IsSuccess)
                {
                    _cancellationToken.Cancel();
                }
                _eventContext.ExecutionUpdates += OnExecutionUpdates;
                ICDXExecutionResult cdxresult = _diagnostic.Execute(_cancellationToken.Token, idents, _eventContext, _dataContext);
                _diagnostic.PostFlight(_cancellationToken.Token, idents);
                FrameworkContext.ConsumeCDXExecutionResult(cdxresult);
                return cdxresult.ToBoolResult();
            }
            catch (CDXException cdxEx)
            {
                FrameworkContext.ConsumeCDXException(cdxEx);
                return cdxEx.ToBoolResult();
            }
            finally
            {
                _cancellationToken.Dispose();
                _cancellationToken = new CancellationTokenSource();
                _driveSemaphore.Release();
            }
        }

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null)
        {
            throw new NotImplementedException();
        }

        private void OnExecutionUpdates(object s, CDXUpdateEventArgs e)
        {
            OutputDataReceived($"{PercentUpdatePrefix}{(e.Percentage.HasValue ? e.Percentage : 0)}");
        }

        private static IInstanceDictionary<IHdd> MapHdds(IEnumerable<IHdd> hdd)
            => new InstanceDictionary<IHdd>(hdd.ToDictionary(hdd => hdd.PhysicalDrive, hdd => hdd));
    }
}
