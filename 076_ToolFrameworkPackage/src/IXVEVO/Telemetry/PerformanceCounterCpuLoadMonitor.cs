/*
 * Reports per-processor load and name from the Windows "Processor Information" performance
 * counters. The constructor enumerates Win32_Processor, creates a CPU wrapper per processor and
 * takes a first reading before monitoring starts. Each TakeSample returns name readings for every
 * CPU, then load readings for CPUs still active.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ToolFrameworkPackage;

namespace IXVEVO.Telemetry
{
    public class PerformanceCounterCpuLoadMonitor : DeviceMonitor, IProcessorLoadMonitor
    {
        const int SNAPSHOT_FREQUENCY_IN_SECONDS = 3;
        private List<CPU> CPUs = new();
        public PerformanceCounterCpuLoadMonitor(Localizer localizer) : base(localizer)
        {
            try
            {
                MinimumEventPeriod = TimeSpan.FromSeconds(SNAPSHOT_FREQUENCY_IN_SECONDS);

                // The first processor becomes Socket1 and every later one Socket2. If an exception
                // occurs, it is swallowed and StartMonitor is not reached.
                var Searcher = ToolFrameworkPackage.Wmi.Win32_Processor.Get();
                var index = 0;
                foreach (var Cpu in Searcher)
                {
                    var processorZone = index == 0 ? Zone.Socket1 : Zone.Socket2;
                    var cpu = new CPU(Cpu.Name, processorZone);
                    // PerformanceCounter.NextValue needs a prior call to have a baseline, so this
                    // first value is discarded and later samples give real loads.
                    cpu.Read();
                    CPUs.Add(cpu);
                    index++;
                }
                StartMonitor();
            }
            catch (Exception ex)
            {
                var err = ex.Message;
            }
        }

        /// <summary>
        /// Converts each load to an int, so fractional percentages are rounded. CPUs whose counter
        /// failed are skipped.
        /// </summary>
        private List<ITelemetryReading> TakeLoadReading()
        {
            var Results = new List<ITelemetryReading>();
            var snaptime = DateTime.Now;
            foreach (var cpu in CPUs)
            {
                if (!cpu.IsActive) continue;
                ITelemetryReading reading = null;

                if (!TryMakeTelemetryReading<int?>(cpu.Read(), out reading, TelemetryProperty.CPU_load, UnitOfMeasure.Percent)) continue;
                if (reading is null) continue;

                reading.Zone = cpu.Zone;
                reading.Timestamp = snaptime;
                Results.Add( reading );
            }
            return Results;
        }
        /// <summary>
        /// Reports names for all CPUs, including ones whose load counter has failed.
        /// </summary>
        private List<ITelemetryReading> TakeNameReading()
        {
            var Results = new List<ITelemetryReading>();
            var snaptime = DateTime.Now;
            foreach (var cpu in CPUs)
            {
                ITelemetryReading reading = null;
                if (!TryMakeTelemetryReading(cpu.Name, out reading, TelemetryProperty.CPU_Sensor, UnitOfMeasure.Bitmask)) continue;
                if (reading is null) continue;

                reading.Zone = cpu.Zone;
                reading.Timestamp = snaptime;
                Results.Add(reading);
            }
            return Results;
        }
        protected override List<ITelemetryReading> TakeSample()
        {
            var Results = new List<ITelemetryReading>();
            if (!IsActive) return Results;

            Results.AddRange(TakeNameReading());
            Results.AddRange(TakeLoadReading());
            return Results;
        }


        /// <summary>
        /// Disposes each CPU's counter before the base monitor.
        /// </summary>
        public override void Dispose()
        {
            foreach (var cpu in CPUs)
            {
                cpu.Dispose();
            }
            base.Dispose();
        }
        private class CPU : IDisposable
        {
            public CPU(string name, Zone zone)
            {
                Name = name;
                Zone = zone;
                // Counter instances "0,_Total" and "1,_Total" match Socket1 and Socket2.
                var InstanceName = zone == Zone.Socket1 ? "0,_Total" : "1,_Total";
                CpuLoadCounter = new PerformanceCounter("Processor Information", "% Processor Time", InstanceName);
            }
            public bool IsActive { get; private set; } = true;
            public Zone Zone { get;  }
            public string Name { get; }
            /// <summary>
            /// After the first exception the CPU is marked inactive and every later call returns 0
            /// without touching the counter.
            /// </summary>
            public int Read()
            {
                if (IsActive)
                    try { return Convert.ToInt32(CpuLoadCounter.NextValue()); }
                    catch { IsActive = false; };

                return 0;
            }
            private PerformanceCounter CpuLoadCounter { get; set; }
            public void Dispose()
            {
                CpuLoadCounter.Dispose();
            }
        }
    }
}
