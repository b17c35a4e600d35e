using CDXCore;

namespace Ixvevo.Bridge.Client.BusinessLogic.NetworkBL.Data;

public static class OverallResultCodes
{
    /// <summary>
    /// Keyed by the statuses the overall responses (ping, ROM, IRQ) give their 208, 708 and 808
    /// results. Looking up any other StatusId with the indexer throws.
    /// </summary>
    public static readonly Dictionary<StatusId, (int ResultCode, string ResultDescription)> Values
        = new()
        {
            { StatusId.Pass, (208000000, "Service Test Configuration Error: Please download and run the diagnostics module") },
            { StatusId.Warning, (708000000, "Service Test Aborted. User aborted the test") },
            { StatusId.Fail, (808000000, "Service Test Failure: Please run the associated diagnostics") },
        };
}
