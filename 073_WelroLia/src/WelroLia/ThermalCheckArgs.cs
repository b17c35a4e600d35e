/*
 * Carries the profiles and zones of one thermal check, and both lists start empty.
 */
using System.Collections.Generic;

namespace WelroLia
{
    public class ThermalCheckArgs
    {
        public List<ThermalProfile> ThermalProfiles { get; set; } = [];
        public List<ThermalZone> ThermalZones { get; set; } = [];
    }
}
