/*
 * Asks about one root cause, named by its integer id.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct RootCauseInfoGetRequest
    {
        public int rootCauseId;
    }
}
