/*
 * Extends the device identifier with an integer StressSeconds, a DisplayWindow flag and a
 * GraphicsName string.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    public interface IGPUDeviceIdentifier : IDeviceIdentifier
    {
        int StressSeconds { get; set; }

        bool DisplayWindow { get; set; }

        string GraphicsName{ get; set; }
    }
}
