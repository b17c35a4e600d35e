/*
 * Produces made-up readings for one chosen zone. Every TakeReading returns a valid zone with a
 * random temperature from 1 to 99, and the constructor starts the base polling loop, so observers
 * get such a zone every period.
 */
using WelroLia.Resources;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class FakeThermalMonitor : ThermalZoneMonitor
    {
        private ThermalZonesEnumerator Zone { get; set; }
        private readonly System.Random random = new System.Random();
        private string Name { get; set; } = Strings.unknownZoneName;

        protected override List<ThermalZone> TakeSample()
        {
            return [TakeReading()];
        }

        public FakeThermalMonitor(ThermalZonesEnumerator zone)
        {
            Zone = zone;
            StartMonitor();
        }

        public override ThermalZone TakeReading()
        {
            return new ThermalZone
            {
                Zone = Zone,
                CurrentTemperature = random.Next(1, 100),
                IsValid = true,
                Description = Strings.unknownZoneDescription,
                Name = Zone.ToString(),
                Log = Strings.unknownZoneLog
            };
        }
    }
}
