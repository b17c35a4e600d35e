/*
 * Declares the thermal zone data: IThermalZones returns a list of ThermalZoneEventArgs, each
 * carrying a zone name, its critical trip point, current temperature and a timestamp.
 */
using System;
using System.Collections.Generic;

namespace ToolFrameworkPackage
{
    public interface IThermalZones
    {
        List<ThermalZoneEventArgs> ThermalZones();
    }

    public class ThermalZoneEventArgs : EventArgs, IThermalZoneEventArgs
    {
        /// <summary>
        /// Both temperatures start as NaN until set, and every comparison with NaN is false, so an
        /// unset value never passes a threshold check.
        /// </summary>
        public double CriticalTripPoint { get; set; } = double.NaN;

        public double CurrentTemperature { get; set; } = double.NaN;

        public string Zone { get; set; } = string.Empty;

        /// <summary>
        /// The default is the local time at construction, not the time the temperature was read.
        /// </summary>
        public DateTime TimeStamp { get; set; } = DateTime.Now;
    }
    public interface IThermalZoneEventArgs
    {
        double CriticalTripPoint { get; set; }
        double CurrentTemperature { get; set; }
        string Zone { get; set; }
        DateTime TimeStamp { get; set; }
    }
}
