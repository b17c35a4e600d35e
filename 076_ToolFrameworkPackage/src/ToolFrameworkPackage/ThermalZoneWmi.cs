/*
 * Queries thermal zone instances through WmiBase.Get and turns each into a ThermalZoneEventArgs
 * with temperatures in Celsius and a short zone name. A zone that fails to read is skipped. If the
 * query itself fails, the zones collected so far are returned, which may be none.
 */
using System.Collections.Generic;
using ToolFrameworkPackage.Wmi;

namespace ToolFrameworkPackage
{
    public class ThermalZoneWmi : WmiBase, IThermalZones
    {
        public List<ThermalZoneEventArgs> ThermalZones()
        {
            var result = new List<ThermalZoneEventArgs>();
            try
            {
                var thermalZones = Get<ThermalZoneWmi>(ary.auo.kO(), ary.auo.ko());
                foreach (var thermalZone in thermalZones)
                {
                    try
                    {
                        // Raw values are in tenths of a kelvin: 3000 becomes 300.0 K, and
                        // subtracting 273.15 gives 26.85 °C.
                        var currentTemperature = thermalZone.GetPropertyValue<double>(ary.auo.kP()) / 10d - 273.15;
                        var criticalTripPoint = thermalZone.GetPropertyValue<double>(ary.auo.kp()) / 10d - 273.15;
                        var zoneName = thermalZone.GetPropertyValue<string>(ary.auo.BI()) ?? string.Empty;
                        // Only the text after the last backslash is kept. A missing name becomes
                        // an empty string and stays empty.
                        var zoneNameParts = zoneName.Split('\\');
                        zoneName = zoneNameParts[zoneNameParts.Length - 1];
                        result.Add(new ThermalZoneEventArgs
                        {
                            CriticalTripPoint = criticalTripPoint,
                            CurrentTemperature = currentTemperature, Zone = zoneName
                        });
                    }
                    catch (System.Exception) {}
                }
            }
            catch (System.Exception) { }

            return result;
        }
    }
}
