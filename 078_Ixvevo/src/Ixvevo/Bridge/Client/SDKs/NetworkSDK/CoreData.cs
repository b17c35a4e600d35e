/*
 * Groups test identity, timing and outcome strings with nested device and software details; every
 * field is a string except the two nested structs.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct CoreData
    {
        public string TimeStamp;
        public string TestName;
        public string TestID;
        public string TestVersion;
        public string ReturnCode;
        public string ReturnMessage;
        public string Result;

        public DeviceInfo DeviceInfo;
        public SoftwareInfo SoftwareInfo;
    }
}
