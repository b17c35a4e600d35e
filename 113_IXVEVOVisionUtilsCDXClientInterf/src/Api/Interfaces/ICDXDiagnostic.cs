/*
 * Declares a diagnostic that is generic over a context type T, with PreFlight, three Execute
 * overloads and PostFlight, and each of them takes a cancellation token and the target device.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    using System.Threading;

    public interface ICDXDiagnostic<T>
    {
        ICDXResult PreFlight(CancellationToken cancellation, IDeviceIdentifier device);

        ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device);

        ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler);

        /// <summary>
        /// Only this overload accepts a T context value.
        /// </summary>
        ICDXExecutionResult Execute(CancellationToken cancellation, IDeviceIdentifier device, CDXExecutionEventContext eHandler, T context);

        ICDXResult PostFlight(CancellationToken cancellation, IDeviceIdentifier device);
    }
}
