/*
 * Adds a settable selection flag to the test instance contract.
 */
namespace Interfaces
{
    public interface IClientTestInstanceComponent : ITestInstanceComponent
    {
        bool IsSelected { get; set; }
    }
}
