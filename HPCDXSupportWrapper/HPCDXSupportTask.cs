using System;
using System.Threading;
using System.Threading.Tasks;
using IXVEVO.Vision.Utils.CDXClientInterface.Api;
using ToolFrameworkPackage;

namespace HPCDXSupportWrapper
{
    /// <summary>
    /// What the CDX support check found: whether the CDX service answers, the CDX client version
    /// and the detail the service gave.
    /// </summary>
    public class HPCDXSupportTaskResult
    {
        public bool IsCDXSupported { get; }

        public string CDXClientVersion { get; }

        public string Detail { get; }

        public HPCDXSupportTaskResult(bool isCDXSupported, string cdxClientVersion, string detail)
        {
            IsCDXSupported = isCDXSupported;
            CDXClientVersion = cdxClientVersion;
            Detail = detail;
        }
    }

    /// <summary>
    /// The test result of the support check; the tool framework hands its HPCDXSupportTaskResult
    /// to ExecuteDependentAsync callers.
    /// </summary>
    public class HPCDXSupportTaskTestResult : BoolTestResult, IDiscoveredResult<HPCDXSupportTaskResult>
    {
        public HPCDXSupportTaskResult DiscoveredResult { get; set; }

        public HPCDXSupportTaskTestResult(IResultMetaData metaData, HPCDXSupportTaskResult result) : base(metaData)
        {
            DiscoveredResult = result;
        }
    }

    /// <summary>
    /// Checks at start whether this machine's CDX service can be reached: it initializes the CDX
    /// client and passes when the service is available.
    /// </summary>
    public class HPCDXSupportTask : AssemblyToolBase
    {
        private readonly Guid id;
        private readonly ICDXInfo cdxInfo;

        public HPCDXSupportTask(IToolGuids guids, ICDXInfo cdxInfo)
        {
            id = guids.GetGuid(GetType().Name);
            this.cdxInfo = cdxInfo;
        }

        public override Guid Id => id;

        public override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            using var cancellation = new CancellationTokenSource();
            var initialized = new CDXClient().Initialize(cancellation.Token);
            var result = new HPCDXSupportTaskResult(initialized.IsSuccess, cdxInfo.CDXClientVersion, initialized.Detail);
            framework.LogData += $"CDX supported: {result.IsCDXSupported}, CDX client {result.CDXClientVersion}{Environment.NewLine}";

            ResultMetaData = new ResultMetaData { ToolError = result.IsCDXSupported ? 0 : 1 };
            return Task.FromResult<ITestResult>(new HPCDXSupportTaskTestResult(ResultMetaData, result));
        }
    }
}
