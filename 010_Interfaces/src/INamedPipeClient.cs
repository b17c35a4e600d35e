/*
 * Starts and shuts down a named pipe client.
 */
namespace Interfaces
{
    public interface INamedPipeClient
    {
        void Shutdown();
        void Start();
    }
}
