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
using ToolFrameworkPackage.Wmi;
using static ToolFrameworkPackage.CDXDeviceIdMapper;

namespace WelroLia
{
    /// <summary>
    /// Wraps the fast CPU stress diagnostic as a tool, the same way CDXCPUStressTest wraps the
    /// extended one: it sums the logical cores, runs preflight, execute and postflight, relays
    /// progress, logs system driver information and returns a pass/fail result.
    /// </summary>
    public class CDXFastCPUStressTest : CDXToolWrapperBase
    {
        private const string PercentUpdatePrefix = "::CDXPercentUpdate::";

        readonly CPUStressDiagnostic _diagnostic;
        HardwareData<Win32_Processor> _hardwareData;
        private readonly Guid id;
        CDXCPUExecutionDataContext? _dataContext;
        CDXExecutionEventContext? _eventContext;

        public CDXFastCPUStressTest(IToolGuids guids, HardwareData<Win32_Processor> hardwareData)
        {
            id = guids.GetGuid(GetType().Name);
            _diagnostic = new CPUStressDiagnostic();
            _hardwareData = hardwareData;
        }

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null!)
        {
            var driverCategoryTask = DriverInfoLogger.StartDriverQueryAsync(DriverCategory.System);
            try
            {
                _cancellationToken = new CancellationTokenSource();
                _dataContext = new CDXCPUExecutionDataContext();
                _eventContext = new CDXExecutionEventContext();

                int totalLogicalCores = 0;
                foreach (var processor in _hardwareData.Data)
                {
                    totalLogicalCores += processor.NumberOfLogicalProcessors;
                }
                var deviceId = new CDXCPUDeviceIdentifier
                {
                    NumberOfLogicalProcessors = totalLogicalCores,
                    Name = _hardwareData.Data.FirstOrDefault()?.Name ?? string.Empty,
                    DeviceID = _hardwareData.Data.FirstOrDefault()?.DeviceID ?? string.Empty,
                };

                if (!_diagnostic.PreFlight(_cancellationToken.Token, deviceId).IsSuccess)
                {
                    _cancellationToken.Cancel();
                }

                _eventContext.ExecutionUpdates += CDXUpdateEvent;
                var cdxResult = _diagnostic.Execute(_cancellationToken.Token, deviceId, _eventContext, _dataContext);
                _diagnostic.PostFlight(_cancellationToken.Token, deviceId);

                FrameworkContext.ConsumeCDXExecutionResult(cdxResult);
                await DriverInfoLogger.FinalizeDriverInfoAsync(FrameworkContext, driverCategoryTask, DriverCategory.System);
                return cdxResult.ToBoolResult();
            }
            catch (CDXException ex)
            {
                FrameworkContext.ConsumeCDXException(ex);
                return ex.ToBoolResult();
            }
            finally
            {
                _cancellationToken!.Dispose();
                _cancellationToken = new CancellationTokenSource();
            }
        }

        private void CDXUpdateEvent(object? sender, CDXUpdateEventArgs e)
        {
            OutputDataReceived($"{PercentUpdatePrefix}{e.Percentage ?? 0.0}");
        }

        /// <summary>
        /// Installation is allowed only when the CDX prerequisites for this diagnostic type are
        /// met.
        /// </summary>
        public override bool ExPreInstall() => CachedCDXInfo.AreCDXPrerequisitesMet<CPUStressDiagnostic>();

        public override List<string> Instances => [];

        public override Guid Id => id;

        public override string GetDefaultCommandLineArgs(TimeSpan duration, string? logFile = null, string? instance = null) => throw new NotSupportedException();

        protected override IResultMetaData ResultMetaData => throw new NotSupportedException();
    }
}
