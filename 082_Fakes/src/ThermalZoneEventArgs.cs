/*
 * Holds one thermal zone reading with settable fields and defaults.
 */
using System;

using ToolFrameworkPackage;

namespace Fakes
{
    public class ThermalZoneEventArgs : IThermalZoneEventArgs
    {
        public string Zone { get; set; } = string.Empty;
        /// <summary>
        /// Defaults to the local clock time when the instance is constructed.
        /// </summary>
        public DateTime TimeStamp { get; set; } = DateTime.Now;
        public double CriticalTripPoint { get; set; }
        public double CurrentTemperature { get; set; }
    }
}
