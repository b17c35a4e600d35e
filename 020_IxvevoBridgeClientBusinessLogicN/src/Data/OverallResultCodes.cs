using CDXCore;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

public static class OverallResultCodes
{
    /// <summary>
    /// Only Fail, Aborted and Problem have entries. Looking up any other StatusId with the indexer
    /// throws.
    /// </summary>
    public static readonly Dictionary<StatusId, (int ResultCode, string ResultDescription)> Values
        = new()
        {
            { StatusId.Fail, (208000000, "Service Test Configuration Error: Please download and run the diagnostics module") },
            { StatusId.Aborted, (708000000, "Service Test Aborted. User aborted the test") },
            { StatusId.Problem, (808000000, "Service Test Failure: Please run the associated diagnostics") },
        };
}
