using System;
using System.Threading;
using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    /// <summary>
    /// Whether a CDX diagnostic can run here: the type must be a concrete diagnostic and the CDX
    /// service must answer.
    /// </summary>
    public static class PrerequisiteChecker
    {
        public static bool IsAvailable(Type diagnosticType)
        {
            if (diagnosticType == null || diagnosticType.IsAbstract)
            {
                return false;
            }
            try
            {
                return DeviceQueries.CheckIfServiceIsReady(CancellationToken.None);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
