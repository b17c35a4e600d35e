/*
 * Holds a test's tool status, its state and an integer progress value.
 */
using ToolFrameworkPackage;

namespace Interfaces
{
    public interface IComponentTestExecutionState
    {
        ToolStatus Test { get; set; }
        State Status { get; set; }
        int Progress { get; set; }
    }
}
