using System;

using ToolFrameworkPackage;

namespace Fakes
{
    /// <summary>
    /// Fake thermal sensor handed out by FakeThermalZoneManager; it reports one reading of the
    /// fake thermal zone when asked for the initial event.
    /// </summary>
    public class ThermalSensorWrapper : IHardware<IThermalZoneEventArgs>
    {
        public event EventHandler<IThermalZoneEventArgs>? Event;

        public TimeSpan MinimumEventPeriod { get; set; } = TimeSpan.FromMilliseconds(300);

        public void FireInitialEvent()
        {
            Event?.Invoke(this, new ThermalZoneEventArgs());
        }
    }
}
