/*
 * Reads thermal, fan and charging counters through a WMI command wrapper and turns each command's
 * reply into a list of indexed, timestamped readings. The constructor probes the CPU temperature
 * command once and sets IsSupported only if that probe yields at least one reading, and later
 * reads are gated on that flag. GetCounters issues eight commands in a fixed order, one call each,
 * and concatenates their results. GetCounterReadings does the byte parsing shared by all of them.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;
using ToolFrameworkPackage;


namespace HPThermal
{
    /// <summary>
    /// The purpose of this class is to read thermal counters from the BIOS
    /// </summary>
    public class CybeZoThermal : IThermal
    {
        private readonly IAlneTo privateWmi;

        /// <summary>
        /// Fixed command descriptors handed to RunHpWmiCmd; GetCounters pairs each one with a
        /// counter type and a measure type.
        /// </summary>
        readonly ICybeZoCommandSet CpuStatus = new AlneTo.CommandSet(1, 4, 4, 0);
        readonly ICybeZoCommandSet GpuStatus = new AlneTo.CommandSet(1, 4, 4, 1);
        readonly ICybeZoCommandSet SystemStatus = new AlneTo.CommandSet(1, 4, 4, 2);
        readonly ICybeZoCommandSet FanStatus = new AlneTo.CommandSet(1, 4, 4, 3);
        readonly ICybeZoCommandSet FanTargetSpeed = new AlneTo.CommandSet(1, 4, 4, 8);
        readonly ICybeZoCommandSet ChargingCurrent = new AlneTo.CommandSet(1, 4, 4, 9);
        readonly ICybeZoCommandSet BatteryStatus = new AlneTo.CommandSet(1, 4, 4, 4);
        readonly ICybeZoCommandSet FanSpeed = new AlneTo.CommandSet(1, 4, 4, 7);

        public CybeZoThermal(ISystemInfo systemInfo, IAlneTo privateWmi)
        {
            this.privateWmi = privateWmi;
            // The probe must pass forceSupport because IsSupported is still false here and would
            // otherwise end the read early; an exception, a failed reply or zero entries all leave
            // the class unsupported.
            try
            {
                var ccr = GetCounterReadings(CpuStatus, HPThermalCounterType.CpuTemperature, HPThermalCounterMeasureType.Celsius, false, true);
                if (ccr.Count > 0)
                    IsSupported = true;
            }
            catch { }
        }

        public IThermalCounters ThermalCounters()
        {
            return new ThermalCountersCybeZo(this);
        }

        public bool IsSupported { get; private set; } = false;

        private List<ThermalCounterReading> GetCounterReadings(ICybeZoCommandSet commandSet,
                                                       HPThermalCounterType counterType,
                                                       HPThermalCounterMeasureType measureType,
                                                       bool doubleResult = false,
                                                       bool forceSupport = false)
        {
            List<ThermalCounterReading> readings = new List<ThermalCounterReading>();
            if (!forceSupport && !IsSupported)
                return readings;

            var output = privateWmi.RunHpWmiCmd(commandSet);
            // The timestamp is taken once after the call, so all readings parsed from one reply
            // share it.
            DateTime timestamp = DateTime.Now;
            if (output is null || !output.IsSuccess)
                return readings;

            // Byte 0 holds the entry count; in two-byte mode byte 1 adds the high part, so
            // Data[0]=3 and Data[1]=1 give 3 + 256 = 259 entries.
            var entryCount = output.Data[0];

            if (doubleResult)
                entryCount += output.Data[1] * 256;

            if (entryCount == 0)
                return readings;

            for (int index = 1; index <= entryCount; index++)
            {
                // Entries are numbered from 1. Single-byte entries sit at offsets 1..count, while
                // two-byte entries take the low byte at index*2 and the high byte at index*2+1, so
                // entry 1 reads bytes 2 and 3 and entry 2 reads bytes 4 and 5.
                int offset = doubleResult ? index * 2 : index;
                int value = output.Data[offset];

                if (doubleResult)
                    value += output.Data[offset + 1] * 256;

                if (measureType == HPThermalCounterMeasureType.RotationsPerSecond)
                {
                    // Zero and 65535 pass through unchanged, which also keeps the division below
                    // from dividing by zero. Any other value becomes 245760 divided by it, rounded
                    // to nearest by first adding half the divisor: for 100, (245760 + 50) / 100 =
                    // 2458.
                    if (value != 0 && value != ushort.MaxValue)
                    {
                        value = (245760 + (value / 2)) / value;
                    }
                }

                ThermalCounterReading reading = new ThermalCounterReading()
                {
                    Timestamp = timestamp,
                    CounterType = counterType,
                    MeasureType = measureType,
                    Measure = value,
                    Index = index
                };
                readings.Add(reading);
            }
            return readings;
        }

        /// <summary>
        /// Reads the counters values from the device
        /// </summary>
        public List<ThermalCounterReading> GetCounters()
        {
            List<ThermalCounterReading> readings = new List<ThermalCounterReading>();
            if (!IsSupported)
                return readings;

            // This order sets the order of the returned list. Fan speed, fan target speed and
            // charging current are parsed as two-byte values, and the rest as single bytes.
            readings.AddRange(GetCounterReadings(CpuStatus, HPThermalCounterType.CpuTemperature, HPThermalCounterMeasureType.Celsius));
            readings.AddRange(GetCounterReadings(GpuStatus, HPThermalCounterType.GpuTemperature, HPThermalCounterMeasureType.Celsius));
            readings.AddRange(GetCounterReadings(SystemStatus, HPThermalCounterType.SystemTemperature, HPThermalCounterMeasureType.Celsius));
            readings.AddRange(GetCounterReadings(BatteryStatus, HPThermalCounterType.BatteryTemperature, HPThermalCounterMeasureType.Celsius));
            readings.AddRange(GetCounterReadings(FanSpeed, HPThermalCounterType.FanSpeed, HPThermalCounterMeasureType.RotationsPerSecond, true));
            readings.AddRange(GetCounterReadings(FanTargetSpeed, HPThermalCounterType.FanTargetSpeed, HPThermalCounterMeasureType.RotationsPerSecond, true));
            readings.AddRange(GetCounterReadings(FanStatus, HPThermalCounterType.FanState, HPThermalCounterMeasureType.String));
            readings.AddRange(GetCounterReadings(ChargingCurrent, HPThermalCounterType.ChargingCurrent, HPThermalCounterMeasureType.Milliamps, true));

            return readings;
        }
    }
}
