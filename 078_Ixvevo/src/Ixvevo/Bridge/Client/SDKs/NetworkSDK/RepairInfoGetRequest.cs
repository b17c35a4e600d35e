/*
 * Names one repair by a root-cause id and a repair id.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct RepairInfoGetRequest
    {
        public int rootCauseId;
        public int repairId;
    }
}
