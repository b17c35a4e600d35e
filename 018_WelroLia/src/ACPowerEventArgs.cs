/*
 * Turns one batch of telemetry readings into a snapshot of AC adapter and battery state. It then
 * classifies that snapshot into an overall adapter state and a pass, fail, cancel or inconclusive
 * verdict. The list constructor fills the raw fields first; the charging lookup also records when
 * its reading was taken. It then derives OverallState, which sets ResultAnalysis as a side effect,
 * and finally renders Trace from those two results. Classification reads every raw field and the
 * text reads the classification, so that order must be kept. The parameterless constructor keeps
 * the defaults, which read as waiting for detection with an inconclusive verdict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXVEVO.Telemetry;

namespace WelroLia
{
    public class ACPowerEventArgs
    {
        /// <summary>
        /// Only the presence of a matching reading picks a value. The integer of the chosen value
        /// is also published as text by ACPowerResultMetadata.ACAdapterStatus, so renumbering
        /// changes that output.
        /// </summary>
        public enum SmartAdapterStateEnum
        {
            NO_SUPPORT = 0,
            MEETS_REQUIREMENT = 1,
            BELOW_REQUIREMENT = 2,
            TOO_SMALL = 3,
            NOT_FUNCTIONING = 4,
            UNDEFINED = 5
        }

        public enum ChargingStateEnum
        {
            UNKNOWN = 0,
            CHARGING = 1,
            DISCHARGING = 2,
            IDLE = 3
        }

        /// <summary>
        /// Set only by GetAdapterOverallState. Every value has its own case in ToString, so a new
        /// value needs a case there or the state line stays empty.
        /// </summary>
        public enum AdapterStateEnum
        {
            CHARGING = 0,
            CHARGING_BELOW_REQUIREMENT = 1,
            CONNECTED_MEETS_REQUIREMENT = 2,
            TOO_SMALL = 3,
            IDLE_CONNECTED_BELOW_75 = 4,
            CONNECTED_DISCHARGING_BELOW_75 = 5,
            POWER_OFFLINE = 6,
            WAITING_FOR_DETECTION = 8,
            CONNECTED_NOT_FUNCTIONING = 9,
            IDLE_CONNECTED_ABOVE_75 = 10,
            NOT_HP_GENUINE = 11
        }

        /// <summary>
        /// ACPowerResultMetadata maps Fail to a tool error of 1 and treats both Cancel and
        /// Inconclusive as cancelled. Inconclusive is 0, so it is also the value before any
        /// classification.
        /// </summary>
        public enum ResultEnum
        {
            Inconclusive = 0,
            Pass = 1,
            Cancel = 2,
            Fail = 3
        }

        public DateTime Timestamp { get; set; } = DateTime.MinValue;
        public ChargingStateEnum ChargingState { get; set; }
        public SmartAdapterStateEnum SmartAdapterState { get; set; } = SmartAdapterStateEnum.UNDEFINED;
        public bool IsConnected { get; set; }
        /// <summary>
        /// -1 marks a missing capacity reading. It counts as below 75 in the classification and
        /// prints as -1% in the trace.
        /// </summary>
        public int RemainingCharge { get; set; } = -1;
        /// <summary>
        /// Filled by GetChargingStatus from the timestamp carried by the chosen charging-state
        /// reading. When none carries one it stays at MinValue, which makes the elapsed seconds in
        /// GetAdapterOverallState very large.
        /// </summary>
        public DateTime LastChangeDetection { get; set; } = DateTime.MinValue;
        public AdapterStateEnum OverallState { get; set; } = AdapterStateEnum.WAITING_FOR_DETECTION;
        public string Trace { get; set; } = "";
        public ResultEnum ResultAnalysis { get; set; }
        public bool IsHpGenuineBattery { get; set; }

        /// <summary>
        /// Checks the branches top to bottom and the first match wins, so the order is part of the
        /// rule. A too-small adapter fails even when not connected, and an adapter that meets the
        /// requirement passes whatever the battery does. A battery flagged as not genuine cancels
        /// before any charge level is looked at, while charging passes regardless of that flag.
        /// Each branch also writes ResultAnalysis, so it is meaningful only after this runs.
        /// </summary>
        private AdapterStateEnum GetAdapterOverallState()
        {
            // Seconds from the charging-state reading's timestamp to the moment this snapshot was
            // built. Only the discharging and idle branches use it, to let the state settle.
            var seconds = (Timestamp - LastChangeDetection).TotalSeconds;

            if (SmartAdapterState == SmartAdapterStateEnum.TOO_SMALL)
            {
                ResultAnalysis = ResultEnum.Fail;
                return AdapterStateEnum.TOO_SMALL;
            }
            else if (IsConnected == false)
            {
                ResultAnalysis = ResultEnum.Inconclusive;
                return AdapterStateEnum.POWER_OFFLINE;
            }
            else if (IsConnected && SmartAdapterState == SmartAdapterStateEnum.MEETS_REQUIREMENT)
            {
                ResultAnalysis = ResultEnum.Pass;
                return AdapterStateEnum.CONNECTED_MEETS_REQUIREMENT;
            }
            else if (IsConnected && SmartAdapterState == SmartAdapterStateEnum.NOT_FUNCTIONING)
            {
                ResultAnalysis = ResultEnum.Fail;
                return AdapterStateEnum.CONNECTED_NOT_FUNCTIONING;
            }
            else if (IsConnected && ChargingState == ChargingStateEnum.CHARGING)
            {
                ResultAnalysis = ResultEnum.Pass;
                // MEETS_REQUIREMENT and NOT_FUNCTIONING were handled above, so only
                // BELOW_REQUIREMENT gives the reduced variant here. NO_SUPPORT and UNDEFINED
                // report plain CHARGING.
                return SmartAdapterState != SmartAdapterStateEnum.BELOW_REQUIREMENT
                    ? AdapterStateEnum.CHARGING
                    : AdapterStateEnum.CHARGING_BELOW_REQUIREMENT;
            }
            else if (IsConnected && ChargingState != ChargingStateEnum.CHARGING && IsHpGenuineBattery == false)
            {
                ResultAnalysis = ResultEnum.Cancel;
                return AdapterStateEnum.NOT_HP_GENUINE;
            }
            else if (IsConnected && IsHpGenuineBattery && ChargingState == ChargingStateEnum.IDLE &&
                     RemainingCharge >= 75)
            {
                // An idle genuine battery at 75% or more passes with no time condition.
                ResultAnalysis = ResultEnum.Pass;
                return AdapterStateEnum.IDLE_CONNECTED_ABOVE_75;
            }
            else if (IsConnected && IsHpGenuineBattery && ChargingState == ChargingStateEnum.DISCHARGING &&
                     RemainingCharge < 75 && seconds < 30)
            {
                // Concurrency considering there's a feature to avoid to charge hp battery
                // (on pavilion and envy) when powered over the minumun <75 required by energy-star.
                ResultAnalysis = ResultEnum.Fail;
                return AdapterStateEnum.CONNECTED_DISCHARGING_BELOW_75;
            }
            else if (IsConnected && IsHpGenuineBattery && ChargingState == ChargingStateEnum.IDLE &&
                     RemainingCharge < 75 &&
                     seconds > 60)
            {
                // Between 30 and 60 seconds neither timed branch matches. A genuine battery at 60%
                // that is discharging or idle 45 seconds after its reading falls through to
                // WAITING_FOR_DETECTION, while idle at 90 seconds lands here.
                ResultAnalysis = ResultEnum.Cancel;
                return AdapterStateEnum.IDLE_CONNECTED_BELOW_75;
            }

            // Also reached by a connected genuine battery whose charging state is UNKNOWN, since
            // every branch after the charging one needs DISCHARGING or IDLE.
            ResultAnalysis = ResultEnum.Inconclusive;
            return AdapterStateEnum.WAITING_FOR_DETECTION;
        }

        /// <summary>
        /// Checks the adapter properties in a fixed priority, so when readings conflict the earlier
        /// one wins: OK together with TOO_SMALL gives MEETS_REQUIREMENT. The readings' values are
        /// never read, and the sequence is enumerated once per check.
        /// </summary>
        private SmartAdapterStateEnum GetSmartAdapterStatus(IEnumerable<ITelemetryReading> telemetries)
        {
            if (telemetries.Any(t => t.Property == TelemetryProperty.AC_SMART_ADAPTER_OK))
            {
                return SmartAdapterStateEnum.MEETS_REQUIREMENT;
            }

            if (telemetries.Any(t => t.Property == TelemetryProperty.AC_SMART_ADAPTER_BELOW_REQUIREMENT))
            {
                return SmartAdapterStateEnum.BELOW_REQUIREMENT;
            }

            if (telemetries.Any(t => t.Property == TelemetryProperty.AC_SMART_ADAPTER_TOO_SMALL))
            {
                return SmartAdapterStateEnum.TOO_SMALL;
            }

            if (telemetries.Any(t => t.Property == TelemetryProperty.AC_SMART_ADAPTER_FAILURE))
            {
                return SmartAdapterStateEnum.NOT_FUNCTIONING;
            }

            if (telemetries.Any(t => t.Property == TelemetryProperty.AC_SMART_ADAPTER_NOT_SUPPORT))
            {
                return SmartAdapterStateEnum.NO_SUPPORT;
            }

            return SmartAdapterStateEnum.UNDEFINED;
        }

        /// <summary>
        /// Returns false for a null reading or one without a DateTime measure, and leaves
        /// LastChangeDetection unchanged in that case. On success it overwrites LastChangeDetection
        /// with that measure.
        /// </summary>
        private bool TrySetLastDetectionTime(ITelemetryReading telemetry)
        {
            if (telemetry?.TryGetMeasure(out DateTime? updateTime) ?? false)
            {
                LastChangeDetection = updateTime.Value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries CHARGING, then DISCHARGING, then IDLE, taking the first reading of each kind. A
        /// state counts only if its reading carries a timestamp, so a CHARGING reading without one
        /// falls through to the next kind.
        /// </summary>
        private ChargingStateEnum GetChargingStatus(IEnumerable<ITelemetryReading> telemetries)
        {
            ITelemetryReading relevantTelemetry = telemetries.Where(t => t.Property == TelemetryProperty.CHARGING)
                .FirstOrDefault();
            if (TrySetLastDetectionTime(relevantTelemetry))
            {
                return ChargingStateEnum.CHARGING;
            }

            relevantTelemetry = telemetries.Where(t => t.Property == TelemetryProperty.DISCHARGING).FirstOrDefault();
            if (TrySetLastDetectionTime(relevantTelemetry))
            {
                return ChargingStateEnum.DISCHARGING;
            }

            relevantTelemetry = telemetries.Where(t => t.Property == TelemetryProperty.IDLE).FirstOrDefault();
            if (TrySetLastDetectionTime(relevantTelemetry))
            {
                return ChargingStateEnum.IDLE;
            }

            return ChargingStateEnum.UNKNOWN;
        }

        /// <summary>
        /// Builds the verdict line from ResultAnalysis and the state message from OverallState (two
        /// lines for some states). It then adds the remaining capacity, plus a genuine-battery line
        /// when flagged. The constructor stores the result in Trace, which ACPowerResultMetadata
        /// returns as its own text.
        /// </summary>
        public override string ToString()
        {
            var toString = "";
            if (ResultAnalysis == ResultEnum.Pass)
            {
                toString += "The test passed.";
            }
            else if (ResultAnalysis == ResultEnum.Fail)
            {
                toString += "The test failed.";
            }
            else if (ResultAnalysis == ResultEnum.Cancel)
            {
                toString += "The test identified a condition which prevents proper determination.";
            }
            else
            {
                toString += "The test has not made a determination yet.";
            }

            toString += Environment.NewLine;
            switch (OverallState)
            {
                case AdapterStateEnum.CHARGING:
                    toString += "The primary battery is charging.";
                    break;
                case AdapterStateEnum.CHARGING_BELOW_REQUIREMENT:
                    toString += "The primary battery is charging.";
                    toString += Environment.NewLine;
                    toString +=
                        "Note: The Smart Adapter power rating is below system requirement. System is running in reduced performance mode.";
                    break;
                case AdapterStateEnum.CONNECTED_DISCHARGING_BELOW_75:
                    toString +=
                        "AC adapter was detected. The system is running from battery power.";
                    break;
                case AdapterStateEnum.CONNECTED_MEETS_REQUIREMENT:
                    toString +=
                        "The Smart Adapter power rating meets system requirement.";
                    break;
                case AdapterStateEnum.IDLE_CONNECTED_BELOW_75:
                    toString +=
                        "AC adapter was detected. The primary battery charge remains constant (running from AC adapter).";
                    toString += Environment.NewLine;
                    toString += "Please run the battery tests to rule out a defective battery.";
                    break;
                case AdapterStateEnum.POWER_OFFLINE:
                    toString +=
                        "The AC adapter was not detected. Verify that the AC adapter is connected and that the AC power rating meets the system requirement.";
                    break;
                case AdapterStateEnum.TOO_SMALL:
                    toString +=
                        "The Smart Adapter power rating is too small for the system. System is running from battery power.";
                    break;
                case AdapterStateEnum.WAITING_FOR_DETECTION:
                    toString += "The test was not able to make a determination.";
                    break;
                case AdapterStateEnum.CONNECTED_NOT_FUNCTIONING:
                    toString += "The Smart Adapter is not functioning correctly.";
                    break;
                case AdapterStateEnum.IDLE_CONNECTED_ABOVE_75:
                    toString +=
                        "The test was not able to make a determination. Run battery logic test to rule out battery issue.";
                    break;
                case AdapterStateEnum.NOT_HP_GENUINE:
                    toString += "IXVEVO recommends using IXVEVO batteries only.";
                    toString += "The installed battery does not appear to be an IXVEVO battery.";
                    break;
            }

            toString += Environment.NewLine;
            toString += $"The primary battery remaining capacity is {RemainingCharge}%.";
            toString += Environment.NewLine;

            if (IsHpGenuineBattery)
            {
                toString += "Genuine IXVEVO Battery detected." + Environment.NewLine;
            }

            return toString;
        }

        public ACPowerEventArgs()
        {
        }

        public ACPowerEventArgs(List<ITelemetryReading> telemetries)
        {
            // Must be set before GetAdapterOverallState runs, since the elapsed-seconds check
            // subtracts LastChangeDetection from it.
            Timestamp = DateTime.Now;
            SmartAdapterState = GetSmartAdapterStatus(telemetries);
            // Also sets LastChangeDetection as a side effect.
            ChargingState = GetChargingStatus(telemetries);
            IsHpGenuineBattery = telemetries.Any(t => t.Property == TelemetryProperty.IS_HP_GENUINE_BATTERY);
            // Like the genuine flag, this is true whenever a reading of that property is present;
            // its value is not examined.
            IsConnected = telemetries.Any(t => t.Property == TelemetryProperty.EXTERNALPOWER_CONNECTED);

            ITelemetryReading chargePercent =
                telemetries.Where(t => t.Property == TelemetryProperty.BATTERY_REMAINING_CAPACITY)
                    .FirstOrDefault();
            if (chargePercent?.TryGetMeasure(out double? percentVal) ?? false)
            {
                // Convert.ToInt32 rounds to the nearest integer with ties to even, so 74.5 becomes
                // 74 and 75.5 becomes 76. That decides which side of the 75 threshold a borderline
                // reading falls on.
                RemainingCharge = Convert.ToInt32(percentVal.Value);
            }
            else
            {
                RemainingCharge = -1;
            }

            // Must follow every raw field above. It also sets ResultAnalysis, which ToString reads
            // next.
            OverallState = GetAdapterOverallState();
            Trace = ToString();
        }
    }
}
