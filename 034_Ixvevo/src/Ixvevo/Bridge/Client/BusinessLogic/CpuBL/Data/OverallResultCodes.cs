/*
 * Maps the passed, aborted and fatal-error statuses to an overall numeric result code and a
 * display description; other statuses have no entry.
 */
using CDXCore;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.CpuBL.Data
{
    public static class OverallResultCodes
    {
        public static readonly Dictionary<StatusId, (int Code, string Description)> Values = new()
        {
            { StatusId.Passed, (208000000, "Passed") },
            { StatusId.Aborted, (708000000, "Aborted") },
            { StatusId.FatalError, (808000000, "Execution Error") },
        };
    }
}
