/*
 * Reads temperature, fan and status values from a firmware WMI "ThermalSensor" command, where the
 * first data value picks the sensor group. TakeSample queries each group in turn through one
 * decoder, GetCPUInformation. That decoder reads a sensor count and then one value per sensor,
 * either one byte each or two bytes low-first. Fan values are converted to RPM, zero values are
 * dropped, and each reading keeps its 1-based sensor position as its Index.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;
using AlneTo = ToolFrameworkPackage.AlneTo;

namespace IXVEVO.Telemetry
{
    public class CybeZoThermalMonitor : DeviceMonitor, IThermalMonitor
    {
        protected readonly IAlneTo privateWmi;

        const int SNAPSHOT_FREQUENCY_IN_SECONDS = 3;
        private readonly ICybeZoCommandSet CpuStatus        = new AlneTo.CommandSet("", 1, "ThermalSensor", 4, new int[] { 0, 0, 0, 0 });
        private readonly ICybeZoCommandSet GpuStatus        = new AlneTo.CommandSet("", 1, "ThermalSensor", 4, new int[] { 1, 0, 0, 0 });
        private readonly ICybeZoCommandSet SystemStatus     = new AlneTo.CommandSet("", 1, "ThermalSensor", 4, new int[] { 2, 0, 0, 0 });
        private readonly ICybeZoCommandSet FanStatus        = new AlneTo.CommandSet("", 1, "ThermalSensor", 4, new int[] { 3, 0, 0, 0 });
        private readonly ICybeZoCommandSet FanTargetSpeed   = new AlneTo.CommandSet("", 1, "ThermalSensor", 4, new int[] { 8, 0, 0, 0 });
        private readonly ICybeZoCommandSet ChargingCurrent  = new AlneTo.CommandSet("", 1, "ThermalSensor", 4, new int[] { 9, 0, 0, 0 });
        private readonly ICybeZoCommandSet BatteryStatus    = new AlneTo.CommandSet("", 1, "ThermalSensor", 4, new int[] { 4, 0, 0, 0 });
        private readonly ICybeZoCommandSet FanSpeed         = new AlneTo.CommandSet("", 1, "ThermalSensor", 4, new int[] { 7, 0, 0, 0 });

        /// <summary>
        /// Any exception from StartMonitor marks the monitor inactive, and TakeSample then returns
        /// no readings.
        /// </summary>
        public CybeZoThermalMonitor(IAlneTo privateWmi, ToolFrameworkPackage.Localizer localizer) : base(localizer)
        {
            this.privateWmi = privateWmi;
            try
            {
                MinimumEventPeriod = TimeSpan.FromSeconds(SNAPSHOT_FREQUENCY_IN_SECONDS);
                StartMonitor();
            }
            catch (Exception ex)
            {
                IsActive = false;
                var err = ex.Message;
            }
        }
        /// <summary>
        /// Byte 0 holds the sensor count, widened by byte 1 in two-byte mode. Sensor i is at byte
        /// i, or at bytes 2i and 2i+1 in two-byte mode. A null or failed reply or a zero count
        /// gives an empty list. alwaysOneSensor is not read.
        /// </summary>
        private List<ITelemetryReading> GetCPUInformation(ICybeZoCommandSet CpuCounter, TelemetryProperty telemetryProperty, UnitOfMeasure unitOfMeasure, bool isBigEndian = false, bool alwaysOneSensor = false)
        {
            var Results = new List<ITelemetryReading>();
            var bios  = privateWmi.RunHpWmiCmd(CpuCounter);
            var timestamp = DateTime.Now;
            if ((bios == null) || !bios.IsSuccess) return Results;
            int sensors = bios.Data[0];
            // Combines the bytes with a weight of 256, with the low byte first.
            if (isBigEndian) sensors += 256 * bios.Data[1];
            if (sensors == 0) return Results;
            

            ITelemetryReading reading = null;
            for (int i = 1; i <= sensors; i++)
            {
                var index = isBigEndian ? (i * 2) : i;
                int sensorValue = bios.Data[index];
                if (isBigEndian) sensorValue += 256 * bios.Data[index + 1];
                if (unitOfMeasure == UnitOfMeasure.Rpm)
                {
                    // Converts a raw value v to 60 × 4096 / v, using integer division rounded to
                    // nearest by adding v/2. Example: 100 gives (245760 + 50) / 100 = 2458. Zero
                    // and 65535 are left unchanged.
                    if (sensorValue != 0 && sensorValue != 65535) 
                        sensorValue = (((60 * 0x1000) + (sensorValue/2)) / sensorValue);

                }
                
                // Skipping zero leaves a gap in the indices rather than renumbering, so an index
                // always matches the sensor's position in the reply.
                if (sensorValue == 0) continue;
                if (!TryMakeTelemetryReading<int?>(sensorValue, out reading, telemetryProperty, unitOfMeasure)) continue;
                if (reading is null) continue;
                reading.Index = i;
                reading.Timestamp = timestamp;
                Results.Add(reading);
            }
            return Results;

        }

        /// <summary>
        /// The four temperature groups use one-byte values, the two fan-speed groups use two-byte
        /// RPM values, and fan status uses one-byte percentages.
        /// </summary>
        protected override List<ITelemetryReading> TakeSample()
        {
            var Results = new List<ITelemetryReading>();
            if (!IsActive) return Results;
            
            Results.AddRange(GetCPUInformation(CpuStatus,       TelemetryProperty.CPU,    UnitOfMeasure.Celsius, false, false));
            Results.AddRange(GetCPUInformation(GpuStatus,       TelemetryProperty.GPU,    UnitOfMeasure.Celsius, false, false));
            Results.AddRange(GetCPUInformation(SystemStatus,    TelemetryProperty.System, UnitOfMeasure.Celsius, false, false));
            Results.AddRange(GetCPUInformation(BatteryStatus,   TelemetryProperty.DurationFull, UnitOfMeasure.Celsius, false, false));

            Results.AddRange(GetCPUInformation(FanSpeed,        TelemetryProperty.Fan,    UnitOfMeasure.Rpm,    true, false));
            Results.AddRange(GetCPUInformation(FanTargetSpeed,  TelemetryProperty.ThermalTargetFan, UnitOfMeasure.Rpm,    true, false));
            Results.AddRange(GetCPUInformation(FanStatus,       TelemetryProperty.OperatingMode, UnitOfMeasure.Percent, false, false));

            return Results;
        }

    }

}
