/*
 * Yes is 1 and No is 2, so a default-initialised value of 0 matches neither.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public enum UserInputResponse
    {
        Yes = 1,
        No = 2,
    }
}
