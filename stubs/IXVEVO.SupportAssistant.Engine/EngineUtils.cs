// Stand-in for the vendor support-assistant engine (IXVEVO.SupportAssistant.Engine.Utils): the two
// services the web products detection hands device data to. Only the interfaces the callers use.
namespace IXVEVO.SupportAssistant.Engine.Utils
{
    public interface IAvailableDiagsUtil
    {
        /// <summary>The diagnostics the engine offers for a device, as the text put in the device list.</summary>
        string GetAvailableDiags(string serialNumber, string productType, bool isRemote, string productLine);
    }

    public interface IRegistryHelper
    {
        /// <summary>Stores a named value for the device with the serial number.</summary>
        void SetValueForDevice(string serialNumber, string name, string value);
    }
}

namespace IXVEVO.SupportAssistant.Engine.Utils
{
    /// <summary>The engine's diagnostics list; the stand-in engine offers no diagnostics.</summary>
    public class AvailableDiagsUtil : IAvailableDiagsUtil
    {
        public string GetAvailableDiags(string serialNumber, string productType, bool isRemote, string productLine)
        {
            return string.Empty;
        }
    }
}
