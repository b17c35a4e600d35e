/*
 * Carries a numeric result code and message text, embedded in each of the five response structs
 * here.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct CommandResponse
    {
        public int ResultCode;
        public string ResultMessage;
    }
}
