using System;
using System.Collections.Generic;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities.Constants;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Utilities
{
    public class SystemUtility
    {
        /// <summary>
        /// Determines whether a fusion test should be run based on the calling machine's model name
        /// </summary>
        /// <returns>whether the machine is safe to fuse test</returns>
        public static bool AllowFusionTest()
        {
            // This first call logs entry into the check.
            CDXCmnData.GetInstance().LogOut.Normal(0, Constants.Constants.SUBP, 0);

            bool result = true;
            string systemId = string.Empty;
            // If reading the system ID throws, result is set to false and the test is blocked.
            try
            {
                systemId = SystemDetails.GetSystemId().GetAwaiter().GetResult();            
                CDXCmnData.GetInstance().LogOut.Normal(0, $"{Constants.Constants.SUBM}{systemId}", 0);

                // An empty system ID blocks the test, since the model cannot be checked.
                if (!string.IsNullOrEmpty(systemId))
                {
                    var blacklistedModelKeys = new HashSet<string>()
                    {
                        Constants.Constants.SUBQ, Constants.Constants.SUBO, Constants.Constants.SUBU, Constants.Constants.SUBS, Constants.Constants.SUBW, Constants.Constants.SUBT,Constants.Constants.SUBQ0, Constants.Constants.SUBR, Constants.Constants.SUBO0
                    };

                    // Matching is exact and case-sensitive against the listed model keys.
                    if (blacklistedModelKeys.Contains(systemId))
                    {
                        result = false;
                    }
                }
                else 
                {
                    result= false;
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(555711, $"{Constants.Constants.SUBP0}{ex.Message}", 0);
                result = false;
            }
            return result;
        }
    }
}
