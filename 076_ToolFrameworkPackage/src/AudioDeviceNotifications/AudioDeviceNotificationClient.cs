/*
 * Turns audio endpoint callbacks into text updates for the wrapper. Device added, removed and
 * state-change events each start a task that sends a message built from the device id and the
 * handler name. The handler returns without waiting for the send. Default-device and
 * property-value changes are accepted but do nothing.
 */
using WelroLia.Audio.Interop;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace AudioDeviceNotifications
{
    internal class AudioDeviceNotificationClient : IMMNotificationClient
    {
        private ToolFrameworkPackage.AudioWrapper Wrapper { get; }

        public void OnDefaultDeviceChanged(DataFlow flow, Role role, [MarshalAs(UnmanagedType.LPWStr)] string deviceId)
        {
        }

        public void OnDeviceAdded([MarshalAs(UnmanagedType.LPWStr)] string deviceId)
        {
            Task.Factory.StartNew(() => {
                // For a device id D the message is D followed by "OnDeviceAdded", with no
                // separator.
                Wrapper.SendNotificationUpdate(deviceId + nameof(OnDeviceAdded));
            });
        }

        public void OnDeviceRemoved([MarshalAs(UnmanagedType.LPWStr)] string deviceId)
        {
            Task.Factory.StartNew(() => {
                Wrapper.SendNotificationUpdate(deviceId + nameof(OnDeviceRemoved));
            });
        }

        public void OnDeviceStateChanged([MarshalAs(UnmanagedType.LPWStr)] string deviceId, [MarshalAs(UnmanagedType.I4)] DeviceState newState)
        {
            Task.Factory.StartNew(() => {
                // This message has more parts than the added and removed ones: the id, the handler
                // name, a hyphen, the state enum name and a "_Task" suffix.
                Wrapper.SendNotificationUpdate($"{deviceId}{nameof(OnDeviceStateChanged)}-{newState}_Task");
            });

        }

        public void OnPropertyValueChanged([MarshalAs(UnmanagedType.LPWStr)] string deviceId, PropertyKey key)
        {
        }

        public AudioDeviceNotificationClient(ToolFrameworkPackage.AudioWrapper wrapper) {
            Wrapper = wrapper;
        }
    }
}
