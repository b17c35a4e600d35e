/*
 * Extends the device identifier with a settable logical processor count.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    public interface ICPUDeviceIdentifier : IDeviceIdentifier
    {
        int NumberOfLogicalProcessors { get; set; }
    }
}
