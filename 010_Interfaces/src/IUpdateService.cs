/*
 * Checks whether the smart health service is currently running.
 */
namespace Interfaces
{
    public interface IUpdateService
    {
        bool SmartHealthServiceIsRunning();
    }
}
