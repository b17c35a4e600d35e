/*
 * Contract for an asynchronous, cancellable diagnostic; the progress reporter defaults to null, so
 * callers may omit it.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{

    public interface ICDXDiagnostic
    {
        Task<BaseDiagnosticResult> RunAsync(CancellationToken cancellationToken, IProgress<int> progress = null);
    }

}
