/*
 * Declares diagnostics that call back to their caller while they run. One form takes a
 * UIMessageCallback. The generic form takes a GenericResponseCallback, which is handed a U context
 * and asynchronously returns a T.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    using IXVEVO.Vision.Models.CDX;

    public interface ICDXInteractiveDiagnostic
    {
        Task<BaseDiagnosticResult> RunAsync(CancellationToken cancellationToken, IProgress<int> progress, UIMessageCallback uiCallback);
    }

    public interface ICDXInteractiveDiagnostic<T, U>
    {
        Task<BaseDiagnosticResult> RunAsync(CancellationToken cancellationToken, IProgress<int> progress, GenericResponseCallback<T, U> uiCallback);
    }

    public delegate Task<T> GenericResponseCallback<T, U>(U calleeContext); 
}
