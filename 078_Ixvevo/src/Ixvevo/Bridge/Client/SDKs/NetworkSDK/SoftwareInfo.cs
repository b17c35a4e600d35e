/*
 * Four text fields describing a software product: name, libraries, version and signature.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct SoftwareInfo
    {
        public string ProductName;
        public string LibraryList;
        public string VersionInfo;
        public string SignatureInfo;
    }
}
