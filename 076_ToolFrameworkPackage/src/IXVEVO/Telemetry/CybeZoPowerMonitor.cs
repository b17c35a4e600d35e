/*
 * Polls a firmware WMI command interface for battery and power-adapter data and turns the returned
 * byte buffers into telemetry readings. TakeSample, run by the DeviceMonitor base, calls the
 * primary battery query, the dock-power query twice with different decodings, and a WMI
 * battery-status lookup, in that order. The battery query feeds each raw status word into a
 * rolling SampleHistory, which decides whether the battery is reported as connected, idle since a
 * time, charging or discharging. Each query stamps its readings with one shared timestamp and an
 * index. A null or unsuccessful call yields no readings rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ToolFrameworkPackage;
using ToolFrameworkPackage.Wmi;
using AlneTo = ToolFrameworkPackage.AlneTo;

namespace IXVEVO.Telemetry
{

    public class CybeZoPowerMonitor : DeviceMonitor, IPowerMonitor
    {
        [Flags]
        public enum AdapterTypeEnum 
        { 
            Unknown = 0, 
            USB_C= 0x0001, 
            SMART = 0x0002, 
            Wireless = 0x0003 
        }

        /// <summary>
        /// Executes the command sets below; every query in this class goes through its RunHpWmiCmd.
        /// </summary>
        protected readonly IAlneTo privateWmi;

        /// <summary>
        /// If the newest status change is more than this many seconds old, TryRecallBatteryState
        /// treats the battery as unchanged.
        /// </summary>
        const int MINIMUM_ELAPSED_TIME_FOR_IDLE_IN_SECONDS = 30;
        const int SNAPSHOT_FREQUENCY_IN_SECONDS = 3;
        /// <summary>
        /// Set to 10 in the constructor; until the history holds this many samples, an unchanged
        /// status is reported only as Connected.
        /// </summary>
        private readonly int minimumSamplingCount;
        const int SAMPLE_SHELF_LIFE_IN_SECONDS = 30;
        /// <summary>
        /// The first data value selects the battery (0 here, 1 in SecondaryBatteryInformation);
        /// GetBatteryInformation also copies it into the Index of each reading.
        /// </summary>
        private readonly ICybeZoCommandSet PrimaryBatteryInformation = new AlneTo.CommandSet("", 1, "BattEInformation", 4, new int[] { 0, 0, 0, 0 });
        private readonly ICybeZoCommandSet ACAdapterType = new AlneTo.CommandSet("", 1, "DockPwrSstus", 0, new int[] { });
        private readonly ICybeZoCommandSet SecondaryBatteryInformation = new AlneTo.CommandSet("", 1, "BattEInformation", 4, new int[] { 1, 0, 0, 0 });
        /// <summary>
        /// Rolling history of raw battery status words keyed by sample time; it is used to find the
        /// last point where the value changed and in which direction.
        /// </summary>
        class SampleHistory
        {
            int samplingSize = 300;
            /// <summary>
            /// Removes only the single oldest entry, so the history is trimmed by one each time it
            /// reaches the limit.
            /// </summary>
            void Cleanup()
            {
                var oldestSeen = trendHistory.Min(item => item.Key);
                trendHistory.Remove(oldestSeen);
            }
            Dictionary<DateTime, int> trendHistory = new();
            public int Count => trendHistory.Count();
            /// <summary>
            /// Walks from newest to oldest and stops at the first value that differs from the
            /// newest one. lastDifference is newest minus that value and oldestTimestamp is its
            /// time. If no value differs, lastDifference stays 0 and oldestTimestamp stays the
            /// earliest key. Example: values 5 at t1, 5 at t2, 7 at t3 give a difference of 2 at
            /// t2. Min and Max throw on an empty dictionary, so this must follow at least one Add.
            /// </summary>
            public double Elapsed(out DateTime oldestTimestamp, out int lastDifference)
            {
                oldestTimestamp = trendHistory.Min(item => item.Key);
                lastDifference = 0;
                var newestUpdate = trendHistory.Max(item => item.Key);
                var nexttoLastValue = trendHistory[newestUpdate];
                var lastValue = nexttoLastValue;
                foreach (var item in trendHistory.OrderByDescending(item => item.Key))
                {
                    lastValue = item.Value;
                    if (lastValue != nexttoLastValue)
                    {
                        lastDifference = nexttoLastValue - lastValue;
                        oldestTimestamp = item.Key;
                        break;
                    }
                }
                return (DateTime.Now - oldestTimestamp).TotalSeconds;
            }
            /// <summary>
            /// Dictionary.Add throws on a duplicate timestamp. On reaching 300 entries the oldest
            /// is removed, so the count then stays at 299.
            /// </summary>
            public void Add(DateTime t, int value)
            {
                trendHistory.Add(t, value);
                if (Count >= samplingSize)
                {
                    Cleanup();
                }
            }
            /// <summary>
            /// Returns a copy of the whole history; neither parameter is read.
            /// </summary>
            public Dictionary<DateTime, int> Get(DateTime t, int value)
            {
                return new Dictionary<DateTime, int>(trendHistory);
            }
        }
        private SampleHistory trendHistory = new() { };
        /// <summary>
        /// Reading whose Measure is a raw status word; ToString turns its bits into localized
        /// captions.
        /// </summary>
        class BatteryState : TelemetryReading<int>
        {
            [Flags] enum BatteryState_Enum
            {
                OVER_CHARGED_ALARM      = 0x8000, // (Bit 15)
                TERMINATE_CHARGE_ALARM  = 0x4000, // (Bit 14)
                Reserved_1              = 0x2000, // (Bit 13)
                OVER_TEMP_ALARM         = 0x1000, // (Bit 12)
                TERMINATE_DISCHARGE_ALARM=0x0800, // (Bit 11)
                Reserved_2              = 0x0400, // (Bit 10)
                REMAINING_CAPACITY_ALARM= 0x0200, // (Bit 09)
                REMAINING_TIME_ALARM    = 0x0100, // (Bit 08)
                INITIALIZED             = 0x0080, // (Bit 07)
                DISCHARGING             = 0x0040, // (Bit 06)
                FULLY_CHARGED           = 0x0020, // (Bit 05)
                FULLY_DISCHARGED        = 0x0010, // (Bit 04)
            }
            static Dictionary<BatteryState_Enum, string> batteryStatusCaptions = new (){
                { BatteryState_Enum.OVER_CHARGED_ALARM,         Strings.Caption_OVER_CHARGED_ALARM },
                { BatteryState_Enum.TERMINATE_CHARGE_ALARM,     Strings.Caption_TERMINATE_CHARGE_ALARM },
                { BatteryState_Enum.Reserved_1,                 Strings.Caption_Reserved_1 },
                { BatteryState_Enum.OVER_TEMP_ALARM,            Strings.Caption_OVER_TEMP_ALARM },
                { BatteryState_Enum.TERMINATE_DISCHARGE_ALARM,  Strings.Caption_TERMINATE_DISCHARGE_ALARM },
                { BatteryState_Enum.Reserved_2,                 Strings.Caption_Reserved_2 },
                { BatteryState_Enum.REMAINING_CAPACITY_ALARM,   Strings.Caption_REMAINING_CAPACITY_ALARM },
                { BatteryState_Enum.REMAINING_TIME_ALARM,       Strings.Caption_REMAINING_TIME_ALARM }, 
            };
            /// <summary>
            /// The low four bits are treated as a percentage and the rest as state flags. Without
            /// the INITIALIZED bit only the raw value is returned. Otherwise exactly one charge
            /// caption is chosen, with DISCHARGING taking priority over FULLY_DISCHARGED and then
            /// FULLY_CHARGED, and "still charging" used when none is set. Alarm captions follow,
            /// then the percentage if it is non-zero, then the raw value, all joined with " &amp;
            /// ". Example: 0xC3 gives percent 3 and flags INITIALIZED and DISCHARGING.
            /// </summary>
            public override string ToString()
            {
                int percent = Measure & 0x000F;
                var batterystatus = $" [{Measure}]";
                var state = (BatteryState_Enum)(Measure - percent);
                if (!state.HasFlag(BatteryState_Enum.INITIALIZED)) return batterystatus;

                List<string> parts = new ();
                if (state.HasFlag(BatteryState_Enum.DISCHARGING)) parts.Add(Strings.Caption_DISCHARGING);
                else if (state.HasFlag(BatteryState_Enum.FULLY_DISCHARGED)) parts.Add(Strings.Caption_FULLY_DISCHARGED);
                else if (state.HasFlag(BatteryState_Enum.FULLY_CHARGED)) parts.Add(Strings.Caption_FULLY_CHARGED);
                else parts.Add(Strings.Caption_STILL_CHARGING);

                // Only the alarm and reserved bits are in the caption table, so the charge bits
                // above are not captioned twice.
                foreach (var item in batteryStatusCaptions.Keys)
                {
                    if (state.HasFlag(item)) parts.Add(batteryStatusCaptions[item]);
                }
                if (percent != 0)
                {
                    string state_percentage = percent.ToString("0 %");
                    parts.Add(state_percentage);
                }
                parts.Add(batterystatus);
                return string.Join(" & ", parts);
            }
            public BatteryState(int Value, Localizer localizer) : base(Value, localizer)
            {
                Property = TelemetryProperty.BatteryState;
                UnitOfMeasure = UnitOfMeasure.Bitmask;
                Measure = Value;
            }
        }

        /// <summary>
        /// StartMonitor runs last, after the period and sampling count are set. Any exception it
        /// throws leaves the monitor inactive, so TakeSample then returns nothing.
        /// </summary>
        public CybeZoPowerMonitor(IAlneTo privateWmi, ToolFrameworkPackage.Localizer localizer) : base(localizer)
        {
            this.privateWmi = privateWmi;
            try
            {
                MinimumEventPeriod = TimeSpan.FromSeconds(SNAPSHOT_FREQUENCY_IN_SECONDS);
                minimumSamplingCount = 10;
                StartMonitor();
            }
            catch (Exception ex)
            {
                IsActive = false;
                var err = ex.Message;
            }
        }

        /// <summary>
        /// Decodes the dock-power reply as a 4-byte integer at offset 0 and maps 0 to 4 onto
        /// adapter properties. Any other value is reported as UNKNOWN_PSU. The reading carries the
        /// raw number, timestamp and index 0.
        /// </summary>
        private List<ITelemetryReading> GetSecondaryACAdapterType()
        {
            var ACAdapterType = new AlneTo.CommandSet("", 1, "DockPwrSstus", 0, new int[] { });
            var Results = new List<ITelemetryReading>();
            ITelemetryReading reading = null;
            var bios = privateWmi.RunHpWmiCmd(ACAdapterType);
            var time = DateTime.Now;
            if ((bios == null) || !bios.IsSuccess) return Results;
            Dictionary<int, TelemetryProperty> adapterTypes = new() {
                {0, TelemetryProperty.UNKNOWN_PSU},
                {1, TelemetryProperty.USB_C},
                {2, TelemetryProperty.SMART},
                {3, TelemetryProperty.WIRELESS},
                {4, TelemetryProperty.DOCK},
            };
            var bit = bios.ReadInt(0, 4);
            if (!bit.HasValue) return Results;
            var adapterType = adapterTypes.ContainsKey(bit.Value) ? adapterTypes[bit.Value] : TelemetryProperty.UNKNOWN_PSU;
            if (TryMakeTelemetryReading<int?>(bit, out reading, adapterType, UnitOfMeasure.Epoch))
                if (reading != null)
                    Results.Add(reading);
            Results.ForEach( (TelemetryReading)  => 
            {
                TelemetryReading.Timestamp = time;
                TelemetryReading.Index = 0; 
            });
            return Results;
        }
        /// <summary>
        /// Reads fixed fields from the battery reply: status at offset 4, level at offset 2 and
        /// full-charge duration in minutes at offset 10, each two bytes wide, plus a 16-byte power
        /// field at offset 62. verifyBatteryState is not read.
        /// </summary>
        private List<ITelemetryReading> GetBatteryInformation(ICybeZoCommandSet BatteryCounter,  bool verifyBatteryState = false)
        {
            var batteryIndex = BatteryCounter.Data != null ? BatteryCounter.Data[0] : 0;
            var Results = new List<ITelemetryReading>();
            ITelemetryReading reading = null;
            var bios = privateWmi.RunHpWmiCmd(BatteryCounter);
            var timestamp = DateTime.Now;
            if ((bios == null) || !bios.IsSuccess) return Results;
            var BatteryStatus = bios.ReadInt(4, 2);
            // The status word is handled first because it is added to the trend history on every
            // call, even when no reading results.
            if (TryRecallBatteryState(BatteryStatus, timestamp, out reading))
                if (reading != null)
                    Results.Add(reading);
            var BatteryLevel = bios.ReadInt(2, 2);
            // The level word goes in as runningCapacity and the status word as fullCapacity; see
            // TryCalculateCharginglevel for the arithmetic.
            if (TryCalculateCharginglevel(BatteryLevel, BatteryStatus, out reading))
                if (reading != null)
                    Results.Add(reading);

            var batteryDuration = bios.ReadInt(10, 2);
            if (TryMakeTelemetryReading<int?>(batteryDuration, out reading, TelemetryProperty.DurationFull, UnitOfMeasure.MINUTE))
                if (reading != null) 
                    Results.Add(reading);
            var powerOnline = PowerIsOnline(bios, 62, 16);
            if (TryMakeTelemetryReading<bool>(powerOnline, out reading, TelemetryProperty.PowerOnline, UnitOfMeasure.Status))
                if (reading != null)
                    Results.Add(reading);


            Results.ForEach((TelemetryReading) => 
            { 
                TelemetryReading.Timestamp = timestamp;
                TelemetryReading.Index = batteryIndex; 
            });
            return Results;

        }
        /// <summary>
        /// Uses the same dock-power command as GetSecondaryACAdapterType but decodes only the first
        /// byte, as a PSU bitmask with index 1.
        /// </summary>
        private List<ITelemetryReading> GetPrimaryACAdapterType()
        {
            var Results = new List<ITelemetryReading>();
            ITelemetryReading reading = null;
            var bios = privateWmi.RunHpWmiCmd(ACAdapterType);
            var time = DateTime.Now;
            if ((bios == null) || !bios.IsSuccess) return Results;
            var psuType = bios.ReadInt(0, 1);
            if (TryMakeTelemetryReading<int?>(psuType, out reading, TelemetryProperty.PSU, UnitOfMeasure.Bitmask))
                if (reading != null)
                    Results.Add(reading);
            Results.ForEach((TelemetryReading) =>
            {
                TelemetryReading.Timestamp = time;
                TelemetryReading.Index = 1;
            });
            return Results;
        }

        /// <summary>
        /// Records the status word, then reports Connected with the raw value while the history is
        /// short and nothing has changed. After that it reports Since, Charging or Discharging with
        /// the time of the last change. A rising value counts as charging and a falling one as
        /// discharging. A change older than 30 seconds is treated as no change.
        /// </summary>
        private bool TryRecallBatteryState(int? BatteryState, DateTime stamp, out ITelemetryReading reading)
        {
            reading = null;
            if (!BatteryState.HasValue) return false;

            trendHistory.Add(stamp, BatteryState.Value);
            DateTime timestampobj = stamp;
            int lastdifference = 0;
            if (trendHistory.Elapsed(out timestampobj, out lastdifference) > MINIMUM_ELAPSED_TIME_FOR_IDLE_IN_SECONDS) lastdifference = 0;
            
            if (lastdifference == 0 && trendHistory.Count < minimumSamplingCount)
            {
                return TryMakeTelemetryReading<int>(BatteryState.Value, out reading,
                TelemetryProperty.Connected, UnitOfMeasure.Counter);
            }

            //Initialize
            if (lastdifference == 0)
                return TryMakeTelemetryReading<DateTime>(timestampobj, out reading,
                TelemetryProperty.Since, UnitOfMeasure.Epoch);

            //Charging
            if (lastdifference > 0)
                return TryMakeTelemetryReading<DateTime>(timestampobj, out reading,
                TelemetryProperty.Charging, UnitOfMeasure.Epoch);

            //Discharging
            if (lastdifference < 0)
                return TryMakeTelemetryReading<DateTime>(timestampobj, out reading,
                TelemetryProperty.Discharging, UnitOfMeasure.Epoch);

            return false;
        }

        /// <summary>
        /// Requires the buffer to reach offset plus length, else false. Printable bytes (32 to 127)
        /// in the window are skipped, and the first two other bytes are kept. Power is online only
        /// if those bytes are 0x00 then 0x01. Example: 'A', 0x00, 0x01 gives true. With fewer than
        /// two such bytes the unfilled slot stays 0, so the result is false.
        /// </summary>
        private bool PowerIsOnline(ICynotroBDataOut bios, int OFFSET_BATTERY_STATUS, int BATTERY_STATUS_LENGTH)
        {
            if (bios.Data.Length < OFFSET_BATTERY_STATUS + BATTERY_STATUS_LENGTH) return false;
            var filtered = new byte[2];
            var index = 0;
            for (int n = 0; n < BATTERY_STATUS_LENGTH; n++)
            {
                var bytevalue = bios.Data[OFFSET_BATTERY_STATUS + n];
                if (bytevalue >= ' ' && bytevalue <= 127) continue;
                if (index >= filtered.Length) break;
                filtered[index] = bytevalue;
                ++index;
            }
            if (filtered.Length < 2) return false;
            if (filtered[0] != 0x00 || filtered[1] != 0x01) return false;
            return true;
        }
        
        /// <summary>
        /// Computes 100 × fullCapacity / runningCapacity, rounds it to a whole number with halves
        /// away from zero and caps it at 100. Example: 80 and 40 give 50. Returns false if either
        /// input is null.
        /// </summary>
        private bool TryCalculateCharginglevel(int? runningCapacity, int? fullCapacity, out ITelemetryReading reading)
        {
            reading = null;
            var precision = 0;
            if (!runningCapacity.HasValue || !fullCapacity.HasValue) return false;
            var rCapacity = Convert.ToDouble(runningCapacity);
            var fCapacity = Convert.ToDouble(fullCapacity);
            var charginglevel = 100d * fCapacity / rCapacity;
            var percentCharged = Math.Min(100, Math.Round(charginglevel, precision, MidpointRounding.AwayFromZero));
            return TryMakeTelemetryReading<double>(percentCharged, out reading,
                TelemetryProperty.ChargingPercent, UnitOfMeasure.Percent);
        }

        /// <summary>
        /// Wraps the raw value in a BatteryState reading, whose ToString decodes the status bits.
        /// </summary>
        private bool TryRecallAdapterType(int? capacity, out ITelemetryReading reading)
        {
            reading = null;
            if (!capacity.HasValue)  return false;
            reading = new BatteryState(capacity.Value, Localizer);
            return true;

        }

        /// <summary>
        /// Same arithmetic as TryCalculateCharginglevel but reports the result as BatteryLevel.
        /// </summary>
        private bool TryCalculateLevel(int? runningCapacity, int? fullCapacity, out ITelemetryReading reading)
        {
            reading = null;
            var precision = 0;
            if (!runningCapacity.HasValue || !fullCapacity.HasValue) return false;
            var rCapacity = Convert.ToDouble(runningCapacity);
            var fCapacity = Convert.ToDouble(fullCapacity);
            var charginglevel = 100d * fCapacity / rCapacity;
            var percentCharged = Math.Min(100, Math.Round(charginglevel, precision, MidpointRounding.AwayFromZero));
            return TryMakeTelemetryReading<double>(percentCharged, out reading,
                TelemetryProperty.BatteryLevel, UnitOfMeasure.Percent);
        }

        /// <summary>
        /// Reports ACAdapter if any WMI battery entry shows power online, otherwise Battery,
        /// including when no entries are returned. The reading's value is always true.
        /// </summary>
        private List<ITelemetryReading> RecallBatteryState()
        {
            var result = new List<ITelemetryReading>();
            var BatteryLives = ToolFrameworkPackage.Wmi.BatteryStatus.Get();
            var batteryDeteceted = BatteryLives.Any(p => p.PowerOnline == true);
            var mergeReading = new TelemetryReading<bool>(true, Localizer);
            
            mergeReading.Timestamp = DateTime.Now;
            mergeReading.UnitOfMeasure = UnitOfMeasure.Epoch;
            mergeReading.Property = batteryDeteceted ? TelemetryProperty.ACAdapter : TelemetryProperty.Battery;
            mergeReading.Index = 0;
            result.Add(mergeReading);
            return result;
        }
        /// <summary>
        /// Readings accumulate as each query finishes. An exception part way returns what was
        /// gathered so far.
        /// </summary>
        protected override List<ITelemetryReading> TakeSample()
        {
            var Results = new List<ITelemetryReading>();
            if (!IsActive) return Results;
            try
            {
                var primaryResults = GetBatteryInformation(PrimaryBatteryInformation, true);
                if (primaryResults.Count > 0)
                {
                    Results.AddRange(primaryResults);
                }
                var secondResults = GetSecondaryACAdapterType();
                if (secondResults.Count > 0)
                {
                    Results.AddRange(secondResults);
                }
                Results.AddRange(RecallBatteryState());
                Results.AddRange(GetPrimaryACAdapterType());

            }
            catch
            {

            }

            return Results;
        }

    }
}
