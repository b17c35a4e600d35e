/*
 * Builds a list of thermal zone readings with random zone names and temperatures, for use wherever
 * IThermalZones is expected.
 */
using System;
using System.Collections.Generic;
using ToolFrameworkPackage;

namespace WelroLia;

public class FakeThermalZone : IThermalZones {
    public List<ThermalZoneEventArgs> ThermalZones() {
        var thermalZones = new List<ThermalZoneEventArgs>();
        // The upper bound is drawn again on each check, so the count varies, but there is at least
        // one entry and names can repeat.
        for (int i = 0; i < new Random().Next(1, 7); i++) {
            var zones = new[] { ZoneNames.Cpu(), ZoneNames.Motherboard(), ZoneNames.Gpu(), ZoneNames.PowerSupply(), ZoneNames.RamZone(), ZoneNames.HardDrive() };
            var zone = zones[new Random().Next(0, zones.Length)];
            // Temperatures run from 80 to 101 inclusive.
            var thermalZone = new ThermalZoneEventArgs {
                CurrentTemperature = new Random().Next(80, 102),
                Zone = zone
            };
            thermalZones.Add(thermalZone);
        }
        return thermalZones;
    }
}
