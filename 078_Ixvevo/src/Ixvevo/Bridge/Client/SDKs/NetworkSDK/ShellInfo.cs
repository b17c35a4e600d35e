/*
 * Holds the parts of a shell launch: operation, file, parameters, directory and an integer
 * show-window value.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct ShellInfo
    {
        public string Operation;
        public string File;
        public string Parameters;
        public string Directory;
        public int ShowCmd;
    }
}
