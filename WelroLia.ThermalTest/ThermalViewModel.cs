// Missing view model of ThermalTest (064): ThermalTest resets it at the start of a run
// (Initialize) and hands it the newest reading of a zone with the test's limit (InsertResult);
// ThermalTestUI shows the readings.
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia
{
    public class ThermalViewModel
    {
        /// <summary>
        /// The newest reading of one zone and the limit it is held against.
        /// </summary>
        public class ZoneReading
        {
            public string Zone { get; set; }

            public double CurrentTemperature { get; set; }

            public double Limit { get; set; }

            public DateTime TimeStamp { get; set; }

            public bool OverLimit => CurrentTemperature > Limit;
        }

        private readonly object sync = new object();

        private readonly List<ZoneReading> readings = new List<ZoneReading>();

        /// <summary>
        /// Raised after each change, so a view can render again.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// One entry per zone, in the order the zones first reported.
        /// </summary>
        public IReadOnlyList<ZoneReading> Readings
        {
            get
            {
                lock (sync)
                {
                    return readings.ToList();
                }
            }
        }

        public void Initialize()
        {
            lock (sync)
            {
                readings.Clear();
            }

            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void InsertResult(ThermalZoneEventArgs args, double limit)
        {
            lock (sync)
            {
                var reading = readings.FirstOrDefault(r => r.Zone == args.Zone);
                if (reading == null)
                {
                    reading = new ZoneReading { Zone = args.Zone };
                    readings.Add(reading);
                }

                reading.CurrentTemperature = args.CurrentTemperature;
                reading.Limit = limit;
                reading.TimeStamp = args.TimeStamp;
            }

            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
