/*
 * Contract for an asynchronous, cancellable solution that reports progress and can call back
 * through a UIMessageCallback while it runs.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    public interface ICDXInteractiveSolution
    {
        Task<BaseSolutionResult> RunAsync(CancellationToken cancellationToken, IProgress<int> progress, UIMessageCallback uiCallback);
    }
}
