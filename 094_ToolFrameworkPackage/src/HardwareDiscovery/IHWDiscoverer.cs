/*
 * Contract for a discoverer whose one asynchronous method runs a discovery pass.
 */
using System.Threading.Tasks;

namespace ToolFrameworkPackage.HardwareDiscovery
{
    public interface IHWDiscoverer
    {
        Task DoDiscovery();
    }
}
