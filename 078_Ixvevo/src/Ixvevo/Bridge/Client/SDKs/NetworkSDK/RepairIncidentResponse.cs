/*
 * Reports whether the repair succeeded, together with the command's result code and message.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct RepairIncidentResponse
    {
        public bool Repaired;
        public CommandResponse CommandResponse; 
    }
}
