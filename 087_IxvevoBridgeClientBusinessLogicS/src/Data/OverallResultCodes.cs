/*
 * Holds a shared lookup from a test's overall status to a numeric result type and a comment
 * template that contains a test-name marker.
 */
using CDXCore;
using System.Collections.Generic;

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Data
{
    public static class OverallResultCodes
    {
        /// <summary>
        /// Only PASS, FAIL and ABORT are keys, so indexing with any other StatusId throws
        /// KeyNotFoundException. readonly guards only the field, not the entries.
        /// </summary>
        public static readonly Dictionary<StatusId, (int ResultType, string Comments)> Values =
            new()
            {
                { StatusId.PASS,  (208000000, "The [遭Test_Name遭] diagnostic Test(s) passed.")    },
                { StatusId.FAIL,  (708000000, "The [遭Test_Name遭] diagnostic Test(s) failed.")    },
                { StatusId.ABORT, (808000000, "The [遭Test_Name遭] diagnostic Test(s) aborted.")   }
            };
    }
}
