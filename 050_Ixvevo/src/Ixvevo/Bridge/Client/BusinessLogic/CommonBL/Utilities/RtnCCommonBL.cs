/*
 * Exposes a fixed return-code constant, 17000000, as a read-only static property.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    public static class RtnCCommonBL
    {
        public static int Code { get { return 17000000; } }
    }
}
