/*
 * Describes a solution by name, description and numeric id. GetSolutionAsync yields an ISolution,
 * and running it returns a BaseDiagnosticResult.
 */
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.DataTypes;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Interfaces
{

    public interface ISolution
    {
        string Name { get; }
        string Description { get; }
        int SolutionId { get; }
        Task<ISolution> GetSolutionAsync();
        Task<BaseDiagnosticResult> RunSolutionAsync();
    }
}
