/*
 * Reports whether an incident was cleaned up and closed, plus the command's result code and
 * message.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct CloseAndCleanupIncidentResponse
    {
        public bool CleanedAndClosed;
        public CommandResponse CommandResponse; 
    }
}
