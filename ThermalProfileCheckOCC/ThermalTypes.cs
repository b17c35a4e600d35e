// Missing types of ThermalProfileCheckOCC (073): the mode, zone and state enums and the manager and
// monitor interfaces, with the members the tool, its managers and its monitors use.
using System;
using System.Collections.Generic;

namespace WelroLia
{
    /// <summary>
    /// Thermal modes of the BIOS policy table; member names are shown as profile names.
    /// </summary>
    public enum ThermalProfileEnumerator
    {
        balanced,
        turbo,
        cooler,
        quiet,
    }

    public enum ThermalZonesEnumerator
    {
        CPU,
        GPU,
    }

    public enum ThermalProfileChangeStateEnumerator
    {
        Unknown,
        Pass,
        Fail,
    }

    public interface IThermalProfileManager
    {
        bool IsValid { get; }

        int ThermalPolicy { get; }

        ThermalProfile SetThermalMode(ThermalProfile profile);

        List<ThermalProfile> GetProfiles();

        ThermalProfile GetProfile(ThermalProfileEnumerator thermalMode);
    }

    public interface IThermalZoneMonitor
    {
        bool IsActive { get; set; }

        TimeSpan MinimumEventPeriod { get; set; }

        IDisposable Monitor(IObserver<IEnumerable<ThermalZone>> observer);

        ThermalZone TakeReading();
    }
}
