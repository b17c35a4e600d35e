/*
 * Holds four text fields identifying and describing one device, nested inside CoreData.
 */
namespace Ixvevo.Bridge.Client.SDKs.NetworkSDK
{
    public struct DeviceInfo
    {
        public string DeviceID;
        public string DeviceInstanceID;
        public string DeviceName;
        public string DeviceDescription;
    }
}
