/*
 * Exposes the fixed return code 8000000 through a static property.
 */
namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    public static class RtnCdCDXBLVideo
    {
        public static int Code { get { return 8000000; } }
    }
}
