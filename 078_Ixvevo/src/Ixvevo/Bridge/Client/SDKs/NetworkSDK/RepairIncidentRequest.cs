/*
 * Picks a repair by root-cause and repair ids and carries the user's Yes/No answer.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct RepairIncidentRequest
    {
        public int rootCauseId;
        public int repairId;
        public UserInputResponse userInput;
    }
}
