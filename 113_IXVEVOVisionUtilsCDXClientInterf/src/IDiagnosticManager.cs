/*
 * Declares one operation, AbortFusionTest, which reports its outcome as a bool.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface
{
    using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;


    public  interface IDiagnosticManager
    {
        bool AbortFusionTest();
    }
}
