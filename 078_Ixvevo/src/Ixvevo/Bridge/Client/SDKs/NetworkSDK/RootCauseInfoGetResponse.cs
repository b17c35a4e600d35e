/*
 * Returns a root cause's class name and its repair count, plus the command's result.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct RootCauseInfoGetResponse
    {
        public string ClassName;
        public int RepairCount;
        public CommandResponse CommandResponse;
    }
}
