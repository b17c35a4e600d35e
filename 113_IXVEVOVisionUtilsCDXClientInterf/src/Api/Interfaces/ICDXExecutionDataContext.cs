/*
 * Exposes a single shared data value of type T, wrapped in Synced.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

    public interface ICDXExecutionDataContext<T>
    {
        Synced<T> SharedData { get; }
    }
}
