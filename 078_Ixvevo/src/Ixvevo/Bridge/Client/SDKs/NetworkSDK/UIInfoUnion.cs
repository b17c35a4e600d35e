/*
 * Despite the name, an ordinary struct: all four fields exist side by side and do not overlap in
 * memory.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct UIInfoUnion
    {
        public string pwzNull;
        public ShellInfo ShellInfo;
        public string HelpUrl;
        public string Dui;
    }
}
