/*
 * Describes one repair option: identifier, class and description text, integer attributes, UI
 * details, and the index of the root cause it belongs to.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct RepairInfo
    {
        public string Guid;
        public string ClassName;
        public string Description;
        public int SidType;
        public int Cost;
        public int Flags;
        public int Scope;
        public int Risk;
        public UIInfo UiInfo;
        public int RootCauseIndex;
    }
}
