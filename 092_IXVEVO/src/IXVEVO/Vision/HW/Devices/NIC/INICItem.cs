/*
 * Declares the NIC device contract: command dispatch, health refresh, and property collection with
 * optional forced refresh.
 */
using IXVEVO.Vision.Utils.Logging;

namespace IXVEVO.Vision.HW.Devices.NIC
{
    public interface INICItem : IDeviceItem, IListDevice
    {
        LogItem RunAction(string commandName, object inComingData);
        void HealthStatus();
        void GetDeviceProperties(bool forceDataCollection = false, bool isFusion = false);
    }
}
