/*
 * Declares the client contract: Initialize and Shutdown each take a cancellation token and return
 * an ICDXResult, while Halt returns nothing.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    using System.Threading;

    public interface ICDXClient
    {
        ICDXResult Initialize(CancellationToken cancellation);

        ICDXResult Shutdown(CancellationToken cancellation);

        void Halt();

        bool CDXServiceAvailable { get; }

        string FusionVersion { get; }

        string CDXClientVersion { get; }
    }
}
