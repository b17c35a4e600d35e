/*
 * Reports whether an operation succeeded, along with detail text.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    public interface ICDXResult
    {
        bool IsSuccess { get; }

        string Detail { get; }
    }
}
