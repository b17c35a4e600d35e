/*
 * Pairs an integer Type with a UIInfoUnion value; the struct itself does not tie one to the other.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct UIInfo
    {
        public int Type;
        public UIInfoUnion UiInfoUnion;
    }
}
