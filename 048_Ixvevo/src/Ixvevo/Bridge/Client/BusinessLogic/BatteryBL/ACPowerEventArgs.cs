/*
 * Polls the AC adapter and battery every three seconds, either live through a diagnostic object or
 * through a supplied battery-information object, until the adapter's condition can be classified
 * or a timeout passes. Each poll records the adapter test result, the AC connection, whether the
 * battery passes the authenticity check, and the raw charge decoded from a base64 battery block.
 * Charge readings build a time-keyed trend history. Once five samples exist, the trend gives
 * charging, discharging or idle, and CalculateCurrentState turns that and the other readings into
 * a state and result. The first state other than waiting ends the loop, and the same instance is
 * returned holding the readings, the final state and a ToString summary.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json.Linq;
using BatteryAdapterHelpers;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.BatteryTask;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL
{
    public class ACPowerEventArgs
    {
        // Minimum number of samples (5 samples = 15 seconds)
        const int SAMPLE_SHELF_LIFE_IN_SECONDS = 15;
        /// <summary>
        /// No trend analysis or state calculation runs until the history holds this many samples.
        /// </summary>
        const int MINIMUM_SAMPLING_COUNT = 5;
        /// <summary>
        /// The monitor loops derive their expected poll count from this interval as timeoutSeconds
        /// / 3.
        /// </summary>
        const int SAMPLING_INTERVAL_MS = 3000;
        /// <summary>
        /// Source of live readings for the parameterless overloads. Its async block read is waited
        /// on synchronously, so each poll blocks the calling thread.
        /// </summary>
        BatteryTestDiagnostic _batteryTestDiagnostic = new BatteryTestDiagnostic();

        // History and trend analysis
        private Dictionary<DateTime, int> trendHistory = new Dictionary<DateTime, int>();

        /// <summary>
        /// Set only by the monitor loops, and only once MINIMUM_SAMPLING_COUNT samples exist, so it
        /// is never UNKNOWN when CalculateCurrentState reads it there.
        /// </summary>
        public ChargingStateEnum ChargingState { get; private set; }
        /// <summary>
        /// Holds the time of the most recent change in charge, or the time of the oldest sample
        /// when no change was found within the history.
        /// </summary>
        public DateTime LastChangeDetection { get; private set; } = DateTime.MinValue;
        /// <summary>
        /// Stays -1 until a read succeeds and goes back to -1 after a failed read.
        /// </summary>
        public int CurrentCharge { get; private set; } = -1;
        public bool IsMonitoring { get; private set; } = false;
        public bool IsConnected { get; set; }
        public DateTime Timestamp { get; set; } = DateTime.MinValue;
        internal SmartAdapterTestResult SmartAdapterState { get; set; } = SmartAdapterTestResult.SMART_ADAPTER_TEST_DID_NOT_EXECUTE;
        /// <summary>
        /// A percentage from 0 to 100, or -1 on a failed read. CalculateCurrentState treats -1 as
        /// below 75.
        /// </summary>
        public int RemainingCharge { get; set; } = -1;
        public AdapterStateEnum OverallState { get; set; } = AdapterStateEnum.WAITING_FOR_DETECTION;
        public ResultEnum ResultAnalysis { get; set; } = ResultEnum.Inconclusive;
        public bool IsHpGenuineBattery { get; set; } = false;
        /// <summary>
        /// Filled with the ToString summary when a run ends, or with the cancelled text on the
        /// fresh instance returned on cancellation.
        /// </summary>
        public string Trace { get; set; } = "";

        /// <summary>
        /// Interpret current state and produce user-facing state + result code.
        /// </summary>
        AdapterStateEnum CalculateCurrentState()
        {
            // Timestamp is the start of the current poll and LastChangeDetection comes from
            // AnalyzeBatteryTrend. For example, with no change in a history whose oldest sample is
            // 63 s old, this is about 63, which selects the idle-below-75 branch.
            double elapsedSinceChange = (Timestamp - LastChangeDetection).TotalSeconds;

            // Checked before the connection, so a too-small rating fails even when AC is reported
            // off.
            if (SmartAdapterState == SmartAdapterTestResult.SMART_ADAPTER_TEST_POWER_RATING_TOO_SMALL)
            {
                ResultAnalysis = ResultEnum.Fail;
                return AdapterStateEnum.TOO_SMALL;
            }

            // A disconnected adapter counts as a final state, not waiting, so it ends the loop
            // with Inconclusive as soon as analysis runs.
            if (!IsConnected)
            {
                ResultAnalysis = ResultEnum.Inconclusive;
                return AdapterStateEnum.POWER_OFFLINE;
            }

            // Adapter test results take priority over the charge trend: meeting requirements
            // passes even when the battery is idle or discharging.
            if (IsConnected && SmartAdapterState == SmartAdapterTestResult.SMART_ADAPTER_TEST_MEETS_SYSTEM_REQUIREMENTS)
            {
                ResultAnalysis = ResultEnum.Pass;
                return AdapterStateEnum.CONNECTED_MEETS_REQUIREMENT;
            }
            if (IsConnected && SmartAdapterState == SmartAdapterTestResult.SMART_ADAPTER_TEST_NOT_FUNCTIONING_CORRECTLY)
            {
                ResultAnalysis = ResultEnum.Fail;
                return AdapterStateEnum.CONNECTED_NOT_FUNCTIONING;
            }

            // Connected and charging trend
            if (IsConnected && ChargingState == ChargingStateEnum.CHARGING)
            {
                // Charging passes whatever the authenticity check said. A below-requirement rating
                // only changes the reported state, not the result.
                ResultAnalysis = ResultEnum.Pass;

                if (SmartAdapterState == SmartAdapterTestResult.SMART_ADAPTER_TEST_BELOW_REQUIREMENTS)
                    return AdapterStateEnum.CHARGING_BELOW_REQUIREMENT;

                return AdapterStateEnum.CHARGING;
            }

            // Connected but not charging; check genuine vs not genuine
            if (IsConnected && ChargingState != ChargingStateEnum.CHARGING && !IsHpGenuineBattery)
            {
                // Charging has already returned, so this is reached only when idle or discharging.
                // The flag is also false when the authenticity check failed to run.
                ResultAnalysis = ResultEnum.Cancel;
                return AdapterStateEnum.NOT_HP_GENUINE;
            }

            // Connected, genuine but idle but battery >= 75
            if (IsConnected && IsHpGenuineBattery && ChargingState == ChargingStateEnum.IDLE && RemainingCharge >= 75)
            {
                // Discharging at 75 or more, and idle below 75 with a steady period of 60 s or
                // less, both fall through to waiting.
                ResultAnalysis = ResultEnum.Pass;
                return AdapterStateEnum.IDLE_CONNECTED_ABOVE_75;
            }

            if (IsConnected && IsHpGenuineBattery && ChargingState == ChargingStateEnum.DISCHARGING && RemainingCharge < 75 && elapsedSinceChange < 30.0)
            {
                ResultAnalysis = ResultEnum.Fail;
                return AdapterStateEnum.CONNECTED_DISCHARGING_BELOW_75;
            }
            if (IsConnected && IsHpGenuineBattery && ChargingState == ChargingStateEnum.IDLE && RemainingCharge < 75 && elapsedSinceChange > 60.0)
            {
                ResultAnalysis = ResultEnum.Cancel;
                return AdapterStateEnum.IDLE_CONNECTED_BELOW_75;
            }

            // Still waiting on a final determination
            ResultAnalysis = ResultEnum.Inconclusive;
            // ResultAnalysis is overwritten on every call, including this fallback, so it always
            // matches the returned state.
            return AdapterStateEnum.WAITING_FOR_DETECTION;
        }

        /// <summary>
        /// Reads a little-endian 16-bit value from bytes 4 (low) and 5 (high). For example, 0x10
        /// and 0x27 give 0x2710 = 10000. A null or too-short array gives -1.
        /// </summary>
        int GetCurrentCharge(byte[] batteryDataBytes)
        {
            try
            {
                if (batteryDataBytes == null)
                    return -1;
                return ((batteryDataBytes[5] << 8) | batteryDataBytes[4]);
            }
            catch (Exception) { return -1; }
        }

        /// <summary>
        /// Divides the current charge by the design capacity from bytes 2-3, giving a percentage
        /// clamped to 0-100, or -1 on null data, a capacity of zero or less, or any exception.
        /// </summary>
        int GetRemainingCharge(byte[] batteryDataBytes, int currentCharge)
        {
            try
            {
                if (batteryDataBytes == null)
                    return -1;

                // The cast to short makes any value with the high bit set negative, so the check
                // below rejects it as well as zero.
                short designCapacity = (short)((batteryDataBytes[3] << 8) | batteryDataBytes[2]);
                if (designCapacity <= 0)
                    return -1;

                // Integer division truncates. For example, 10000 * 100 / 12000 = 83. A 16-bit
                // charge times 100 stays within int range.
                int percentage = (currentCharge * 100) / designCapacity;
                return Math.Max(0, Math.Min(100, percentage));
            }
            catch (Exception) { return -1; }
        }

        /// <summary>
        /// Returns the decoded block, or null when keys are missing, the return code is not 0, the
        /// string is empty, fewer than 6 bytes decode, or anything throws (including bad base64).
        /// </summary>
        byte[] GetBatteryDataBytes()
        {
            try
            {
                var getBatteryInformation = _batteryTestDiagnostic.ReadBatteryBlockAsync(0)
                                                    .GetAwaiter()
                                                    .GetResult();

                if ((getBatteryInformation == null) ||
                    !getBatteryInformation.ContainsKey(BTConstants.BatteryInfo) ||
                    !getBatteryInformation.ContainsKey(BTConstants.ReturnCode))
                {
                    return null;
                }
                var bdString = (string)getBatteryInformation[BTConstants.BatteryInfo];
                var returnCode = (int)getBatteryInformation[BTConstants.ReturnCode];

                if (returnCode != 0 || String.IsNullOrEmpty(bdString))
                {
                    return null;
                }
                var bdBytes = Convert.FromBase64String(bdString);

                // Six bytes are needed so that bytes 2-5, read by the charge helpers, exist.
                if (bdBytes.Length < 6)
                {
                    return null;
                }
                return bdBytes;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Same checks and null results as the live overload, but the block comes from
        /// batteryInformation.BatteryData instead of a device read.
        /// </summary>
        byte[] GetBatteryDataBytes(IBatteryInformation batteryInformation)
        {
            try
            {
                JObject getBatteryInformation = batteryInformation.BatteryData;

                if ((getBatteryInformation == null) ||
                    !getBatteryInformation.ContainsKey(BTConstants.BatteryInfo) ||
                    !getBatteryInformation.ContainsKey(BTConstants.ReturnCode))
                {
                    return null;
                }
                string bdString  = (string)getBatteryInformation[BTConstants.BatteryInfo];
                int returnCode   = (int)  getBatteryInformation[BTConstants.ReturnCode];

                if (returnCode != 0 || String.IsNullOrEmpty(bdString))
                {
                    return null;
                }
                var bdBytes      = Convert.FromBase64String(bdString);
                if (bdBytes.Length < 6)
                {
                    return null;
                }
                return bdBytes;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Any value not defined in SmartAdapterTestResult, whether left at its starting value or
        /// returned by the read, becomes DID_NOT_EXECUTE, so the cast below never produces an
        /// undefined member.
        /// </summary>
        SmartAdapterTestResult GetSmartAdapterState()
        {
            int output = 1;

            _batteryTestDiagnostic.TryReadBios15Value(ref output);

            bool isValidEnum = Enum.IsDefined(typeof(SmartAdapterTestResult), output);

            if (!isValidEnum)
                return SmartAdapterTestResult.SMART_ADAPTER_TEST_DID_NOT_EXECUTE;

            return (SmartAdapterTestResult)output;
        }

        SmartAdapterTestResult GetSmartAdapterState(IBatteryInformation batteryInformation)
        {
            int output = 1;

            // A new BatteryTest is built over the supplied information on every call, that is,
            // once per poll.
            var readStateOfCharge = new BatteryTask.BatteryTest(batteryInformation, false);

            readStateOfCharge.TryReadChargeControlStatus(ref output);

            bool isValidEnum = Enum.IsDefined(typeof(SmartAdapterTestResult), output);

            if (!isValidEnum)
                return SmartAdapterTestResult.SMART_ADAPTER_TEST_DID_NOT_EXECUTE;

            return (SmartAdapterTestResult)output;
        }

        /// <summary>
        /// Decodes the same battery block, takes 16 ASCII bytes at offset 62 with NUL padding
        /// trimmed, and passes them to DetectNonHpBattery. Status 0 means the check passed. Any
        /// exception on the way returns false.
        /// </summary>
        bool IsHpGenuineBatteryBattery()
        {
            try
            {
            var getBatteryInformation = _batteryTestDiagnostic.ReadBatteryBlockAsync(0)
                                        .GetAwaiter()
                                        .GetResult();
            string bdString = (string)getBatteryInformation[BTConstants.BatteryInfo];
            int returnCode = (int)getBatteryInformation[BTConstants.ReturnCode];

            byte[] bdBytes = new byte[bdString.Length];

            byte[] OutputArray = new byte[128];

            OutputArray = Convert.FromBase64String(bdString);

            // The decoded block must hold at least 78 bytes or GetString throws, which this
            // method reports as not genuine.
            string MFGName = System.Text.Encoding.ASCII.GetString(OutputArray, 62, 16);
            MFGName = MFGName.Trim('\0');

            int status = _batteryTestDiagnostic.DetectNonHpBattery(MFGName);

            return status == 0 ? true : false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Same name extraction as the live overload, but the data comes from batteryInformation
        /// and the code comes from GetAuthenticityCode. Status 0 passes and any exception returns
        /// false.
        /// </summary>
        bool IsHpGenuineBatteryBattery(IBatteryInformation batteryInformation)
        {
            try
            {
            JObject getBatteryInformation = batteryInformation.BatteryData;
            string bdString = (string)getBatteryInformation[BTConstants.BatteryInfo];
            int returnCode  = (int)  getBatteryInformation[BTConstants.ReturnCode];

            byte[] bdBytes = new byte[bdString.Length];

            byte[] OutputArray = new byte[128];

            OutputArray = Convert.FromBase64String(bdString);

            string MFGName = System.Text.Encoding.ASCII.GetString(OutputArray, 62, 16);
            MFGName = MFGName.Trim('\0');

            BatteryTask.BatteryTest batteryTest = new BatteryTask.BatteryTest(batteryInformation, false);
            int status = batteryTest.GetAuthenticityCode(MFGName);

            return status == 0 ? true : false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Add a point to the trend history.
        /// </summary>
        private void AddTrendPoint(int newPercent)
        {
            var now = DateTime.Now;
            // Dictionary.Add throws on a duplicate key. The three-second sleep between polls in
            // the monitor loops separates the timestamps.
            trendHistory.Add(now, newPercent);

            // Keep up to 300 most-recent samples
            if (trendHistory.Count > 300)
            {
                // A Dictionary has no order, so the oldest key is found by a linear scan. Removing
                // one entry per add holds the count at 300.
                DateTime oldest = DateTime.MaxValue;
                foreach (var key in trendHistory.Keys)
                    if (key < oldest)
                        oldest = key;
                trendHistory.Remove(oldest);
            }
        }

        /// <summary>
        /// Return the time and change amount of the last trend.
        /// </summary>
        private double FindChangePoint(out DateTime timeOfChange, out int lastChangeAmount)
        {
            // These defaults are what callers get when fewer than two samples exist.
            // AnalyzeBatteryTrend never reaches that case because it requires five.
            timeOfChange = DateTime.Now;
            lastChangeAmount = 0;

            if (trendHistory.Count < 2)
                return 0.0;

            var keys = new List<DateTime>(trendHistory.Keys);
            // Sorting ascending and then reversing puts the newest sample at index 0 and the
            // oldest at the end.
            keys.Sort();
            keys.Reverse();
            // Starts at the oldest sample so that, when every reading matches, the result measures
            // the whole history.
            timeOfChange = keys[keys.Count - 1];

            // Walks back from the newest reading to the most recent sample whose value differs,
            // and records that sample's time.
            int lastPercent = trendHistory[keys[0]];
            for (int i = 1; i < keys.Count; i++)
            {
                int next = trendHistory[keys[i]];
                if (next != lastPercent)
                {
                    // Newest minus older, so a positive value means charge rose. For example,
                    // readings 50, 50, 51, 51, 51 give 51 - 50 = 1 at the second sample's time.
                    lastChangeAmount = lastPercent - next;
                    timeOfChange = keys[i];
                    break;
                }
            }

            // When no change exists, timeOfChange is the oldest sample, so the result is the age
            // of the whole history.
            return (DateTime.Now - timeOfChange).TotalSeconds;
        }

        /// <summary>
        /// Polls adapter status and battery until a definitive result occurs
        /// or until <paramref name="timeoutSeconds"/> elapses (0 = no timeout).
        /// </summary>
        public ACPowerEventArgs MonitorUntilDetermined(Func<bool> getCancellationPending, ref int progressHolder, int timeoutSeconds = 120, IProgress<int> progress = null)
        {
            // Only the history is reset. Other properties keep values from an earlier run until
            // this run overwrites them.
            trendHistory.Clear();

            var monitorStart = DateTime.Now;
            bool monitoring = false;
            AdapterStateEnum finalState = AdapterStateEnum.WAITING_FOR_DETECTION;

            // Cancellation before the first poll returns a fresh instance carrying only Trace, not
            // this one, and sets the caller's progress to 100.
            if (getCancellationPending.Invoke())
            {
                progressHolder = 100;
                progress?.Report(progressHolder);
                return new ACPowerEventArgs { Trace = RcText.CancelledByUser };
            }

            int iteration = 0;
            // For example, 120 s gives 40 expected polls. Zero or negative gives no interpolated
            // progress.
            int totalIterations = timeoutSeconds / 3;

            while (!monitoring)
            {
                if (getCancellationPending.Invoke())
                {
                    progressHolder = 100;
                    return new ACPowerEventArgs { Trace = RcText.CancelledByUser };
                }

                // Interpolate progress from current to 95% across the iteration
                if (totalIterations > 0)
                    ReportInterpolatedProgress(progressHolder, iteration, totalIterations, progress);

                // Marks the poll start. CalculateCurrentState measures the steady period from this
                // time.
                Timestamp = DateTime.Now;
                SmartAdapterState = GetSmartAdapterState();
                IsConnected = DataTypes.BatteryTest.PowerState.GetACPowerStatus();
                IsHpGenuineBattery = IsHpGenuineBatteryBattery();
                var batteryBytes = GetBatteryDataBytes();
                int curcapacity = GetCurrentCharge(batteryBytes);
                CurrentCharge = curcapacity;
                RemainingCharge = GetRemainingCharge(batteryBytes, curcapacity);



                // The sample is skipped when the read failed, so a -1 never shows up as a change
                // in the trend.
                if (curcapacity >= 0)
                    AddTrendPoint(curcapacity);
                if (trendHistory.Count >= MINIMUM_SAMPLING_COUNT)
                {
                    ChargingState = AnalyzeBatteryTrend();
                    finalState = CalculateCurrentState();

                    // Any state other than waiting ends the run, including POWER_OFFLINE and the
                    // failure states.
                    if (finalState != AdapterStateEnum.WAITING_FOR_DETECTION)
                    {
                        monitoring = true;
                        break;
                    }
                }

                // Timeout
                if (timeoutSeconds > 0 && (DateTime.Now - monitorStart).TotalSeconds > timeoutSeconds)
                {
                    break;
                }

                // Sleep between polls
                Thread.Sleep(SAMPLING_INTERVAL_MS);
                iteration++;
            }

            // Progress stops at 95 whether the run was decided or timed out.
            progressHolder = 95;
            progress?.Report(progressHolder);
            // OverallState must be set before ToString, because the summary reads it.
            OverallState = finalState;
            Trace = this.ToString();
            return this;
        }

        /// <summary>
        /// Polls adapter status using a pre-fetched battery snapshot
        /// until a definitive result occurs or until <paramref name="timeoutSeconds"/> elapses (0 = no timeout).
        /// </summary>
        public ACPowerEventArgs MonitorUntilDetermined(
            IBatteryInformation batteryInformation,
            Func<bool> getCancellationPending,
            ref int progressHolder,
            int timeoutSeconds = 120,
            IProgress<int> progress = null)
        {
            // Runs the same loop as the live overload, but every reading goes through
            // batteryInformation instead of the diagnostic object.
            trendHistory.Clear();

            var monitorStart = DateTime.Now;
            bool monitoring = false;
            AdapterStateEnum finalState = AdapterStateEnum.WAITING_FOR_DETECTION;

            if (getCancellationPending.Invoke())
            {
                progressHolder = 100;
                progress?.Report(progressHolder);
                return new ACPowerEventArgs { Trace = RcText.CancelledByUser };
            }

            int iteration = 0;
            int totalIterations = timeoutSeconds / 3;

            while (!monitoring)
            {
                if (getCancellationPending.Invoke())
                {
                    progressHolder = 100;
                    return new ACPowerEventArgs { Trace = RcText.CancelledByUser };
                }

                if (totalIterations > 0)
                    ReportInterpolatedProgress(progressHolder, iteration, totalIterations, progress);

                Timestamp = DateTime.Now;

                SmartAdapterState  = GetSmartAdapterState(batteryInformation);
                IsConnected        = DataTypes.BatteryTest.PowerState.GetACPowerStatus(batteryInformation);
                IsHpGenuineBattery = IsHpGenuineBatteryBattery(batteryInformation);

                // Battery state of charge comes from the pre-fetched snapshot.
                var batteryBytes   = GetBatteryDataBytes(batteryInformation);
                int currentCharge  = GetCurrentCharge(batteryBytes);
                CurrentCharge      = currentCharge;
                RemainingCharge    = GetRemainingCharge(batteryBytes, currentCharge);

                AddTrendPoint(currentCharge);
                if (trendHistory.Count >= MINIMUM_SAMPLING_COUNT)
                {
                    ChargingState = AnalyzeBatteryTrend();
                    finalState    = CalculateCurrentState();

                    if (finalState != AdapterStateEnum.WAITING_FOR_DETECTION)
                    {
                        monitoring = true;
                        break;
                    }
                }

                if (timeoutSeconds > 0 && (DateTime.Now - monitorStart).TotalSeconds > timeoutSeconds)
                    break;

                Thread.Sleep(SAMPLING_INTERVAL_MS);
                iteration++;
            }

            progressHolder = 95;
            progress?.Report(progressHolder);
            OverallState = finalState;
            Trace = this.ToString();
            return this;
        }

        // Determine charging vs discharging trend
        public ChargingStateEnum AnalyzeBatteryTrend()
        {
            // A guard for outside callers. The monitor loops call this only after reaching the
            // minimum count.
            if (trendHistory.Count < MINIMUM_SAMPLING_COUNT)
                return ChargingStateEnum.UNKNOWN;

            DateTime lastChange = DateTime.Now;
            int changeAmount = 0;
            // The change must be recent. For example, a change 9 s old keeps its sign, while one
            // 18 s old exceeds 15 and reads as IDLE.
            if (FindChangePoint(out lastChange, out changeAmount) > SAMPLE_SHELF_LIFE_IN_SECONDS)
            {
                changeAmount = 0; // expired sample window
            }

            // Set even when the change expired, so CalculateCurrentState counts from the last real
            // change, or from the oldest sample when none exists.
            LastChangeDetection = lastChange;

            if (changeAmount > 0)
                return ChargingStateEnum.CHARGING;
            if (changeAmount < 0)
                return ChargingStateEnum.DISCHARGING;

            return ChargingStateEnum.IDLE;
        }

        public override string ToString()
        {
            // The summary is the result line, then the state line or lines, then the charge
            // percentage, then a line only when the battery passed the authenticity check.
            string sb = RcText.SummaryPrefix;

            if (ResultAnalysis == ResultEnum.Pass)
                sb += RcText.ResultPass;
            else if (ResultAnalysis == ResultEnum.Fail)
                sb += RcText.ResultFail;
            else if (ResultAnalysis == ResultEnum.Cancel)
                sb += RcText.ResultCancel;
            else
                sb += RcText.ResultInconclusive;

            sb += Environment.NewLine;

            // A state without a case here adds no text, leaving an empty line.
            switch (OverallState)
            {
                case AdapterStateEnum.CHARGING:
                    sb += RcText.StateCharging;
                    break;

                case AdapterStateEnum.CHARGING_BELOW_REQUIREMENT:
                    sb += RcText.StateCharging + Environment.NewLine;
                    sb += RcText.StateChargingBelowReq;
                    break;

                case AdapterStateEnum.CONNECTED_DISCHARGING_BELOW_75:
                    sb += RcText.StateConnDischargingBelow75;
                    break;

                case AdapterStateEnum.CONNECTED_MEETS_REQUIREMENT:
                    sb += RcText.StateConnMeetsReq;
                    break;

                case AdapterStateEnum.IDLE_CONNECTED_BELOW_75:
                    sb += RcText.StateIdle + Environment.NewLine;
                    sb += RcText.StateUnplugAdapter;
                    break;

                case AdapterStateEnum.POWER_OFFLINE:
                    sb += RcText.StatePowerOffline;
                    break;

                case AdapterStateEnum.TOO_SMALL:
                    sb += RcText.StateTooSmall;
                    break;

                case AdapterStateEnum.WAITING_FOR_DETECTION:
                    sb += RcText.StateWaiting;
                    break;

                case AdapterStateEnum.CONNECTED_NOT_FUNCTIONING:
                    sb += RcText.StateConnNotFunc;
                    break;

                case AdapterStateEnum.IDLE_CONNECTED_ABOVE_75:
                    sb += RcText.StateIdleAbove75;
                    break;

                case AdapterStateEnum.NOT_HP_GENUINE:
                    sb += RcText.StateNotHpChargerDevice;
                    sb += RcText.StateNotHpReplaceWarning;
                    break;
            }

            sb += Environment.NewLine;
            // After a failed read, RemainingCharge is -1 and the line shows "-1%".
            sb += $"{RcText.BatteryChargePercent}{this.RemainingCharge}%";

            sb += Environment.NewLine;

            if (IsHpGenuineBattery)
            {
                sb += RcText.StateHpGenuineBattery;
                sb += Environment.NewLine;
            }

            return sb;
        }

        // ---------------------------------------------------------------
        // Progress helpers
        // ---------------------------------------------------------------

        /// <summary>
        /// Interpolates between <paramref name="fromPercent"/> and 95% based on
        /// poll iteration count against the expected maximum number of iterations.
        /// </summary>
        private void ReportInterpolatedProgress(int fromPercent, int iteration, int totalIterations, IProgress<int> progress)
        {
            // For example, starting at 20 with 40 expected polls, iteration 10 gives 10 * 75 / 40
            // = 18, so 38 is reported. Later iterations and starting values above 95 are capped at
            // 95.
            const int targetPercent = 95;
            int range = targetPercent - fromPercent;
            int increment = (iteration * range) / totalIterations;
            int reported = Math.Min(targetPercent, fromPercent + increment);
            fromPercent = reported;
            progress?.Report(reported);
        }
    }
}
