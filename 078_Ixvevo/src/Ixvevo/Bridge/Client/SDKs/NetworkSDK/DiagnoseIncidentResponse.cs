/*
 * Returns how many root causes a diagnosis found, alongside the command's result.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct DiagnoseIncidentResponse
    {
        public int RootCauseCount;
        public CommandResponse CommandResponse; 
    }
}
