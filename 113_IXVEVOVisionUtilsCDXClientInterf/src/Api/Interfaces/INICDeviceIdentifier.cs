/*
 * Extends the device identifier with a settable Type string.
 */
using System;

namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    public interface INICDeviceIdentifier : IDeviceIdentifier
    {
        string Type { get; set; }
    }
}
