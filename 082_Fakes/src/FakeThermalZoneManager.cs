/*
 * Supplies thermal hardware by returning a new ThermalSensorWrapper on every request.
 */
using ToolFrameworkPackage;

namespace Fakes
{
    public class FakeThermalZoneManager : IHardwareManager<IThermalZoneEventArgs>
    {
        public IHardware<IThermalZoneEventArgs> GetDefault()
        {
            return new ThermalSensorWrapper();
        }
    }
}
