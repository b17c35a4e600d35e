/*
 * Contract for an asynchronous, cancellable solution that reports progress but, unlike
 * ICDXInteractiveSolution, has no UI callback.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{

    public interface ICDXSolution
    {
        Task<BaseSolutionResult> RunAsync(CancellationToken cancellationToken, IProgress<int> progress);
    }
}
