using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ToolFrameworkPackage.HardwareDiscovery
{
    /// <summary>
    /// Coordinates the hardware discoverers. AnyDiscoveryChange fires when some discovery changes
    /// the discovered hardware, and it does not say which one.
    /// </summary>
    public interface IDeviceDiscoveryManager
    {
        /// <summary>
        /// Event raised whenever any (some) device discovery event have changed the state of the discovered hardware.
        /// </summary>
        public event EventHandler AnyDiscoveryChange;

        /// <summary>
        /// Runs Discovery for all Discoverers where RunsAtStartup is true.  This is typically executed at initial startup 
        /// to discover the hardware that is available to the application.
        /// </summary>
        /// <returns>Task returned by the discovers for the purposes of async testing.</returns>
        public Task RunInitialDiscovery();

        /// <summary>
        /// Runs Discovery for all Discoverers, ignoring the RunsAtStartup flag.
        /// </summary>
        /// <returns>Task returned by the discovers for the purposes of async testing.</returns>
        public Task RunAllDiscovery();

        /// <summary>
        /// Runs discovery on a single specified device / device type - tools use this to rediscover hardware when applicable.
        /// </summary>
        /// <param name="discoverer">Device discovery that will be asynchronously run.</param>
        /// <returns>Task returned by the discovery for the purposes of async testing.</returns>
        public Task RunSpecificDiscovery(IHWDiscoverer discoverer);

        /// <summary>
        /// Runs discovery on specified devices / device types - tools use this to rediscover hardware when applicable.
        /// </summary>
        /// <param name="discoveries">Device discoveries that will be asynchronously run.</param>
        /// <returns>Task returned by the discoveries for the purposes of async testing.</returns>
        public Task RunSpecificDiscoveries(IEnumerable<IHWDiscoverer> discoveries);
    }
}
