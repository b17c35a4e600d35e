/*
 * Extends the device identifier with a settable Manufacturer string.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    public interface INPUDeviceIdentifier : IDeviceIdentifier
    {
        string Manufacturer { get; set; }
    }
}
