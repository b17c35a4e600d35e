/*
 * Returns one repair's details and its rank, together with the command's result.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct RepairInfoGetResponse
    {
        public RepairInfo RepairInfo;
        public int RepairRank;
        public CommandResponse CommandResponse;
    }
}
