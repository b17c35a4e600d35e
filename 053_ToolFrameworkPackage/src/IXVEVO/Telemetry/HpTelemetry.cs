/*
 * Declares the telemetry contracts: readings tagged with a zone and a unit of measure, and a
 * device monitor that pushes batches of readings to observers through Subscribe. A reading gives
 * its value only through the generic TryGetMeasure, not through a typed property.
 */
using System;
using System.Collections.Generic;

namespace IXVEVO.Telemetry
{
    public interface ITelemetryReading
    {
        public bool IsValid { get; }
        public int Index { get; set; }
        public TelemetryProperty Property { get; }
        public Zone Zone { get; set; }
        public string GetCaption(bool useIndex = false);
        public UnitOfMeasure UnitOfMeasure { get; }
        public DateTime Timestamp { get; set; }
        public string ResultCaption { get; }
        /// <summary>
        /// U is limited to value types, so value is a Nullable&lt;U&gt; and the caller picks the
        /// numeric type, e.g. TryGetMeasure&lt;int&gt;(out int? v).
        /// </summary>
        public bool TryGetMeasure<U>(out U? value)
              where U : struct;
    }

    public enum Zone
    {
        Other = 0,
        CPUZ_0 = 1,
        CPUZ_1 = 2,
        GFXZ_0 = 3,
        EXTZ_0 = 4,
        LOCZ_0 = 5,
        BATZ_0 = 6,
        CHGZ_0 = 7,
        SK1Z_0 = 8,
        SK2Z_0 = 9,
        PCHZ_0 = 10,
        /// <summary>
        /// These aliases reuse the codes above, so Zone.CPU equals CPUZ_0 (1) and PCH equals PCHZ_0
        /// (10). Because two names share each value, ToString on such a value may return either
        /// name.
        /// </summary>
        CPU = CPUZ_0,
        GPU = GFXZ_0,
        Socket1 = SK1Z_0,
        Socket2 = SK2Z_0,
        PCH = PCHZ_0,
        UNKNOWN = Other,
        /// <summary>
        /// Numbering resumes at 11, after PCHZ_0's 10, so the added zones never collide with the
        /// earlier codes or their aliases.
        /// </summary>
        Memory = 11,
        Fan0 = 12,
        Fan1 = 13,
        Fan2 = 14,
        Fan3 = 15,
        Fan4 = 16,
        TSA = 17,
    }

    public enum UnitOfMeasure
    {
        DEGREE_CELSIUS,
        RPM,
        PERCENTAGE,
        MILLIAMPERE,
        MILLIAMPEREPERHOUR,
        MILLIVOLT,
        MINUTE,
        BOOLEAN,
        FLAG,
        NONE,
        /// <summary>
        /// Celsius and Celcium both map to 0. Raw is set to 10 explicitly because NONE already
        /// holds 9.
        /// </summary>
        Celsius = DEGREE_CELSIUS,
        Celcium = DEGREE_CELSIUS,
        Rpm = RPM,
        Percent = PERCENTAGE,
        Raw = 10,
        Epoch = 11,
        Bitmask = 12,
        Watt = 13,
        Volt = 14,
        Ampere = 15,
        Status = 16,
        Counter = 17,
    }

    public interface IDeviceMonitor
    {
        TimeSpan MinimumEventPeriod { get; }
        bool IsActive { get; set; }
        /// <summary>
        /// Each notification to the observer carries a whole collection of readings, not a single
        /// one.
        /// </summary>
        IDisposable Subscribe(IObserver<IEnumerable<ITelemetryReading>> observer);
    }
}
