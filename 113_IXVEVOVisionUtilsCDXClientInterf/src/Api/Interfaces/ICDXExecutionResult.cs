/*
 * Describes the outcome of a diagnostic run as a pass flag, detail text, log lines and three
 * Deferred string identifiers.
 */
namespace IXVEVO.Vision.Utils.CDXClientInterface.Api.Interfaces
{
    using System.Collections.Generic;
    using IXVEVO.Vision.Utils.CDXClientInterface.Utilities;

    public interface ICDXExecutionResult
    {
        Deferred<string> PassID { get; }

        Deferred<string> FailID { get; }

        bool IsPass { get; }

        string Detail { get; }

        List<string> Logs { get; }

        Deferred<string> WinDiagsErrorCode { get; }
    }
}
