/*
 * Three task contracts share the ExecuteAsync name and differ in their number of type parameters.
 * Two return a TaskResponse and call back through a UIMessageCallback or a
 * GenericResponseCallback. The third takes a TInput and returns a TOutput.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{
    public interface ICDXInteractiveTask
    {
        Task<TaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, UIMessageCallback uiCallback);

    }

    public interface ICDXInteractiveTask<T, U> {
        Task<TaskResponse> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, GenericResponseCallback<T, U> uiCallback);
    }

    public interface ICDXInteractiveTask<TOutput, TInput, T>
    {
        Task<TOutput> ExecuteAsync(CancellationToken cancellationToken, IProgress<int> progress, TInput input);
    }
    }
