/*
 * Represents a device identifier with no device behind it. Reading or writing any of its four
 * properties throws CDXUnspecifiedHardwareException, so code that touches an unspecified device
 * fails at once.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    public sealed class UnSpecifiedDeviceIdentifer : IDeviceIdentifier
    {
        public string DeviceID { get => throw new CDXUnspecifiedHardwareException(); set => throw new CDXUnspecifiedHardwareException(); }
        public string DeviceInstanceID { get => throw new CDXUnspecifiedHardwareException(); set => throw new CDXUnspecifiedHardwareException(); }
        public string DUID { get => throw new CDXUnspecifiedHardwareException(); set => throw new CDXUnspecifiedHardwareException(); }
        public string Name { get => throw new CDXUnspecifiedHardwareException(); set => throw new CDXUnspecifiedHardwareException(); }
    }
}
