using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces;
using System.Threading.Tasks;

#pragma warning disable 1591

namespace Ixvevo.Bridge.Client.BusinessLogic.StorageBL.Interfaces
{
    /// <summary>
    /// An implementation in C# cannot be an async method because of the out parameter.
    /// </summary>
    public interface IStorageSolution : ISolution
    {
        /// <summary>
        /// Runs the solution asynchronously and provides a detailed storage solution result.
        /// </summary>
        /// <param name="storageSolutionResult">The detailed storage solution result.</param>
        /// <returns>A task representing the asynchronous operation.</returns>
        Task<int> RunSolutionAsync(out int storageSolutionResult);
    }
}
