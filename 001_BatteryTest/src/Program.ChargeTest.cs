/*
 * Runs a charge and discharge cycle test on one selected battery, returning true only once the
 * parking step completes and false, after HandleTestError, on every failure. BatteryChargeTest
 * checks AC power, charge-control support and the battery's alarms, cycle count, presence and
 * capacity ratio. It then starts fresh or resumes from a state and remaining-cycle count kept in
 * the registry. A do/while loop drives Initial, Discharging, Charging and Parking states, each
 * forcing a charge mode and polling with ten-second sleeps until a capacity threshold is crossed.
 * Each transition is written back to the registry. BatteryGetPackSupplier maps a manufacturer
 * string's character pattern to a PACK_SUPPLIER value.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Threading;
using Microsoft.Win32; // For Reading/Writing to the registry
using System.Runtime.InteropServices; // For calling Windows DLL Exports
using System.Management;
using System.Runtime.InteropServices.ComTypes;
using System.Xml;
using System.Linq;
using System.Security;
namespace BatteryTest
{
    partial class Program
    {
        /// <summary>
        /// The checks run in order and the first failure ends the test: AC power, charge-control
        /// support, the system-ID exclusion for indexes 1 and 2, then alarm bits, cycle count,
        /// presence and the full-charge ratio. ChargeIndex indexes both BatteryData and
        /// BatteryInfo, which GetBatteryTestData refreshes in place, so both arrays must hold at
        /// least ChargeIndex+1 entries. CurrentState and ChargeTest_PercentTotal are fields rather
        /// than locals, so they hold their values after this method returns.
        /// </summary>
        bool BatteryChargeTest(byte ChargeIndex, bool ACPowerOn, UInt16 BatteryCount, XmlDocument[] BatteryXmlData, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo)
        {
            bool ChargeTestExit = false;           
            Object Value;
            // FailCounter counts poll iterations since the last log write, not failures; it is
            // reset before each monitoring loop and after each log write.
            uint ChargeTestCycles, PreviousValue, CurrentValue, FailCounter;
            DateTime BeginChargeTime, CurrentChargeTime;
            enReturnCode Return;
            // The system ID is read once, and only the exclusion check below uses it.
            string CurrentManufacturer = GetSystemID();
            //make sure AC power is on, if not error out.
            if (!ACPowerOn)
            {
                HandleTestError("ChargeTest requires AC Power.", BatteryTestErrorCodes.ERROR_CHARGETEST_AC_REQUIRED);
                return false;
            }

            //Is Charge Control Supported. If not Error out.
            if (ChargeControlSupported == ChargeControlSupport.NotSupported)
            {
                // Any ChargeControlSupported value other than NotSupported lets the test continue.
                HandleTestError("Charge Control is not supported, test only available with a single battery.", BatteryTestErrorCodes.ERROR_CHARGETEST_MULTICHARGE_REQUIRED);
                return false;
            }

            // When this system-ID check matches, batteries at index 1 and 2 are rejected; index 0
            // and higher indexes still pass.
            if (isPerseusCPC(CurrentManufacturer))
            {
                if ((ChargeIndex == 1) || (ChargeIndex == 2))
                {
                    HandleTestError("Charge test is not supported on current battery.", BatteryTestErrorCodes.ERROR_CHARGETEST_NOT_SUPPORTED);
                    return false;
                }

            }

            //if Log files exist, delete them.
            if (File.Exists(@"C:\BatteryCharge.log"))
            {
                // The log file at this fixed path is cleared on every start, including a resumed
                // run.
                File.Delete(@"C:\BatteryCharge.log");
            }

            //Set both batteries to normal operation.
            SetBatteryChargeState(0, ChargeControl.Normal);
            // Every battery the test can touch, plus index 99, is set to Normal before any reading
            // is taken, so no forced mode from an earlier run is active during the checks below.
            // Their return codes are not checked here.
            SetBatteryChargeState(1, ChargeControl.Normal);
            // Index 2 is reset only when SystemBatterySupport exceeds 2, for example a value of 3.
            if (SystemBatterySupport > 2)
            {
                SetBatteryChargeState(2, ChargeControl.Normal);
            }
            
            // Index 99 is set to Normal on every start; the Parking state is the only place that
            // leaves it in a forced mode.
            SetBatteryChargeState(99, ChargeControl.Normal);


            //Get BatteryInfo from Selected Battery
            GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);

            //Ensure the ChargeIndex specified for charge test has no alarms.
            if ((BatteryInfo[ChargeIndex].StatusWord & 0x9000) != 0)
            {
                // StatusWord is masked with 0x9000; if either of those bits is set, the test stops
                // before any charge mode is forced.
                HandleTestError("Battery Alarm Detected. Ending Test.", BatteryTestErrorCodes.ERROR_CHARGETEST_BATTERY_ALARM);
                return false;
            }

            //Ensure the ChargeIndex has a valid Cycle Count before beginning.
            if (BatteryInfo[ChargeIndex].CycleCount > ChargeTest_FailCycleCount)
            {
                // The limit is inclusive: a CycleCount equal to ChargeTest_FailCycleCount still
                // passes, and only a larger one fails.
                HandleTestError("Battery Cycle Count Failure. Value:" + BatteryInfo[ChargeIndex].CycleCount + " Limit:" + ChargeTest_FailCycleCount, BatteryTestErrorCodes.ERROR_CHARGETEST_CYCLE_COUNT_FAILURE);
                return false;
            }
            
            //Verify specified Index is Present otherwise error out.
            if (BatteryData[ChargeIndex].Present == false)
            {
                // Presence is read from BatteryData, which the GetBatteryTestData call above just
                // filled for this index.
                HandleTestError("Battery Specified for Charge Test is not Present.",BatteryTestErrorCodes.ERROR_CHARGETEST_INVALID_BATTERY_INDEX);
                return false;
            }

            //Verify specified Index Battery has a valid Full charge capacity
            if (BatteryInfo[ChargeIndex].DesignCapacity == 0)
            {
                // This zero check must come before the ratio below, which divides by
                // DesignCapacity.
                HandleTestError("Battery DesignCapacity reports zero!", BatteryTestErrorCodes.ERROR_CHARGETEST_FULL_CHARGE_CAPACITY_FAILURE);
                return false;
            }
            // Full charge capacity as a percentage of design capacity: 4500 and 5000 give
            // 4500*100/5000 = 90. That value fails only if ChargeTest_FailFullChargeCapacity is
            // above 90. CurrentValue is later reused for the live capacity reading.
            CurrentValue = (uint)(BatteryInfo[ChargeIndex].FullChargeCapacity * 100 / BatteryInfo[ChargeIndex].DesignCapacity);
            // The limit is a minimum percentage, so a value equal to
            // ChargeTest_FailFullChargeCapacity passes.
            if (CurrentValue < ChargeTest_FailFullChargeCapacity)
            {
                HandleTestError("Battery Full Charge Capacity Failure. Value:" + CurrentValue + " Limit:" + ChargeTest_FailFullChargeCapacity, BatteryTestErrorCodes.ERROR_CHARGETEST_FULL_CHARGE_CAPACITY_FAILURE);
                return false;
            }

            //Track our progress.
            CurrentState = ChargeTestStates.InitialState;

            //Initial Check for Visioncontrol File.
            VisionControlFileCheck(true, 1);
            //Initialize Charge Test for Initial State
            if (ChargeTest_Init)
            {
                // With ChargeTest_Init set, any stored state is ignored, and the configured cycle
                // count is written back so the registry matches this fresh start.
                CurrentState = ChargeTestStates.InitialState;
                ChargeTestCycles = ChargeTest_CycleCount;
                // The state is stored as its numeric value through Convert.ToUInt32 and cast back
                // the same way on resume, so the enum's numbers must stay the same between runs.
                WriteRegistryKey(@"HPBatteryTest", @"State", Convert.ToUInt32(CurrentState));
                WriteRegistryKey(@"HPBatteryTest", @"CycleCount", ChargeTestCycles);
            }
            else
            {
                // On resume, the stored State decides where the loop picks up. If State is absent,
                // the run starts from configuration, but nothing reaches the registry until the
                // first transition writes it.
                ReadRegistryKey(@"HPBatteryTest", "State", out Value);
                if (Value != null)
                {
                    CurrentState = (ChargeTestStates)Convert.ToUInt32(Value);
                    ReadRegistryKey(@"HPBatteryTest", "CycleCount", out Value);
                    // CycleCount is not null-checked. If it is absent while State exists,
                    // Convert.ToUInt32(null) yields 0, so the next Discharging state heads
                    // straight for the park value.
                    ChargeTestCycles = Convert.ToUInt32(Value);
                }
                else
                {
                    CurrentState = ChargeTestStates.InitialState;
                    ChargeTestCycles = ChargeTest_CycleCount;
                }
            }

            ChargeTestExit = false;

            //Determine total count of percentage to charge before beginning test.  Only needed after Intial State State. 
            if (CurrentState != ChargeTestStates.InitialState)
            {
                // The Initial state sets up its own progress total, so a resumed run reads the
                // battery here and computes ChargeTest_PercentTotal from the resumed state,
                // current capacity and remaining cycles before the loop starts.
                GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);
                CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);
                ChargeTest_PercentTotal = CalculatePercentageCount(CurrentState, CurrentValue, ChargeTestCycles);
            }

            // Each pass runs one state to completion, stores the next state and leaves the switch.
            // Only Parking sets ChargeTestExit, and every error returns from inside the loop.
            do
            {
                switch (CurrentState)
                {
                    // The Initial state sorts the starting capacity into three bands. At or above
                    // ChargeTest_UpperChargeLevel it counts as a finished charge and moves to
                    // Discharging. Below ChargeTest_FullChargeReset it moves straight to Charging.
                    // In between, it forces a discharge down to FullChargeReset and then moves to
                    // Charging.
                    case ChargeTestStates.InitialState:
                        //Set Message
                        if (CDM_Mode)
                        {
                            CDM_LogString("ChargeTest - Initial State.");
                        }
                        else
                        {
                            DebugPrint("ChargeTest - Initial State.");
                        }
                        // Each progress message goes to the CDM log or the debug print depending
                        // on CDM_Mode, and to WriteDebugLogs in both cases.
                        WriteDebugLogs("ChargeTest - Initial State.");
                        //Return all batteries to normal operation just in case.
                        Return = SetBatteryChargeState(99, ChargeControl.Normal);
                        // Unlike the resets before the loop, this reset's result is checked, and a
                        // failure ends the test.
                        if (Return != enReturnCode.Success)
                        {
                            HandleTestError("Failed Setting AC to Normal Operation.", BatteryTestErrorCodes.ERROR_CHARGETEST_AC_NORMAL_FAILURE);
                            return false;
                        }

                        //Get our Current Battery Capacity
                        GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);

                        // GetBatteryCapacity reads from the arrays just refreshed, so every state
                        // and every loop iteration refreshes them first.
                        CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);

                        //Log to File Battery Data
                        GenerateBatteryChargeLog(ChargeIndex, BatteryData, BatteryInfo, CurrentState, CurrentValue);

                        // The upper-level test runs first, so a battery at or above
                        // ChargeTest_UpperChargeLevel always goes to Discharging whatever the
                        // reset level is.
                        if (CurrentValue >= ChargeTest_UpperChargeLevel)
                        {
                            //Upper charge limit met. Change state to discharging
                            CurrentState = ChargeTestStates.DischargingState;
                            WriteRegistryKey(@"HPBatteryTest", @"State", Convert.ToUInt32(CurrentState));
                            // Reaching the upper level counts as one finished cycle. The guard
                            // keeps the unsigned count at 0 instead of letting it wrap around.
                            if (ChargeTestCycles > 0)
                                ChargeTestCycles--;
                            WriteRegistryKey(@"HPBatteryTest", @"CycleCount", ChargeTestCycles);
                            ChargeTest_PercentTotal = CalculatePercentageCount(CurrentState, CurrentValue, ChargeTestCycles);
                        }
                        else if (CurrentValue < ChargeTest_FullChargeReset)
                        {
                            //Already less than reset. Move to charging state
                            CurrentState = ChargeTestStates.ChargingState;
                            WriteRegistryKey(@"HPBatteryTest", @"State", Convert.ToUInt32(CurrentState));
                            ChargeTest_PercentTotal = CalculatePercentageCount(CurrentState, CurrentValue, ChargeTestCycles);
                        }
                        else
                        {
                            // The progress total is set before the forced discharge starts, from
                            // the Initial state and the starting capacity, and
                            // UpdatePercentageComplete in the loop below is given the same kind of
                            // inputs.
                            ChargeTest_PercentTotal = CalculatePercentageCount(CurrentState, CurrentValue, ChargeTestCycles);
                            //Set transient state to full discharge state
                            Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.ForcedDischarge);
                            if (Return != enReturnCode.Success)
                            {
                                HandleTestError("Failed Setting Battery to Forced Discharge.", BatteryTestErrorCodes.ERROR_CHARGETEST_FORCED_DISCHARGE_FAILURE);
                                return false;
                            }

                            FailCounter = 0;
                            if (CDM_Mode)
                            {
                                CDM_LogString("Initial State: Discharging Battery to FullChargeReset.");
                            }
                            else
                            {
                                DebugPrint("Initial State: Discharging Battery to FullChargeReset.");
                            }
                            WriteDebugLogs("Initial State: Discharging Battery to FullChargeReset.");
                            // The loop condition is strict, so with a reset level of 50 a reading
                            // of 50 ends the discharge. Charging is then stored without any cycle
                            // decrement.
                            while (CurrentValue > ChargeTest_FullChargeReset)
                            {
                                //make sure the forced discharge is still enabled.
                                Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.ForcedDischarge);
                                if (Return != enReturnCode.Success)
                                {
                                    HandleTestError("Failed Setting Battery to Forced Discharge.", BatteryTestErrorCodes.ERROR_CHARGETEST_FORCED_DISCHARGE_FAILURE);
                                    return false;
                                }

                                //check for a stop file
                                VisionControlFileCheck(false, ChargeTestCycles);

                                //Get Battery Alarms.
                                if (CheckBatteryAlarms(ChargeIndex, BatteryData, BatteryInfo) == false)
                                {
                                    // On an alarm, the battery and index 99 are set back to Normal
                                    // before the error return; the results of those calls are not
                                    // checked.
                                    HandleTestError("Battery Alarm Detected. Ending Test.", BatteryTestErrorCodes.ERROR_CHARGETEST_BATTERY_ALARM);
                                    SetBatteryChargeState((byte)ChargeIndex, ChargeControl.Normal);
                                    SetBatteryChargeState(99, ChargeControl.Normal);
                                    return false;
                                }
                                // Each iteration sleeps 10 seconds on top of the time its calls
                                // take. A log entry is therefore written about every
                                // ChargeTest_LogFrequency × 10 seconds; a frequency of 6 gives
                                // roughly one per minute.
                                Thread.Sleep(10000);
                                FailCounter++;
                                GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);
                                CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);
                                // UpdatePercentageComplete receives the state, the fresh capacity
                                // and the remaining cycles, the same inputs
                                // CalculatePercentageCount used to set ChargeTest_PercentTotal.
                                UpdatePercentageComplete(CurrentState, CurrentValue, ChargeTestCycles);
                                // Because the test is >=, a ChargeTest_LogFrequency of 0 or 1 logs
                                // on every iteration.
                                if (FailCounter >= ChargeTest_LogFrequency)
                                {
                                    //Log Data to File
                                    GenerateBatteryChargeLog(ChargeIndex, BatteryData, BatteryInfo, CurrentState, CurrentValue);
                                    FailCounter = 0;
                                }
                            }
                            // Discharging down to the reset level does not use up a cycle; only
                            // reaching the upper charge level decrements ChargeTestCycles.
                            CurrentState = ChargeTestStates.ChargingState;
                            WriteRegistryKey(@"HPBatteryTest", @"State", Convert.ToUInt32(CurrentState));
                        }
                        break;

                    // Discharging ends in one of two places depending on the remaining cycles.
                    // With cycles left, it drains to ChargeTest_LowerChargeLevel and hands over to
                    // Charging. At zero, it drains only to ChargeTest_UpperParkValue and hands
                    // over to Parking, which ends the test.
                    case ChargeTestStates.DischargingState:
                        //Set Message
                        if (CDM_Mode)
                        {
                            CDM_LogString("ChargeTest - Discharge State.");
                        }
                        else
                        {
                            DebugPrint("ChargeTest - Discharge State.");
                        }
                        WriteDebugLogs("ChargeTest - Discharge State.");

                        //Get our Current Battery Capacity
                        GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);

                        CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);

                        //Log to File Battery Data
                        GenerateBatteryChargeLog(ChargeIndex, BatteryData, BatteryInfo, CurrentState, CurrentValue);
                        // A trace with ChargeTest_CycleCount 2, starting at the upper level:
                        // Initial decrements to 1 and goes to Discharging. With 1 left,
                        // Discharging drains to the lower level, and Charging refills and
                        // decrements to 0. Discharging with 0 then drains to the park value, and
                        // Parking ends the run.
                        if (ChargeTestCycles > 0)
                        {
                            //Set transient state to full discharge state
                            Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.ForcedDischarge);
                            if (Return != enReturnCode.Success)
                            {
                                HandleTestError("Failed Setting Battery to Forced Discharge.", BatteryTestErrorCodes.ERROR_CHARGETEST_FORCED_DISCHARGE_FAILURE);
                                return false;
                            }
                            //Monitor Battery Discharge
                            FailCounter = 0;
                            if (CDM_Mode)
                            {
                                CDM_LogString("Discharge State: Discharging Battery to LowerChargeLevel.");
                            }
                            else
                            {
                                DebugPrint("Discharge State: Discharging Battery to LowerChargeLevel.");
                            }
                            WriteDebugLogs("Discharge State: Discharging Battery to LowerChargeLevel.");
                            // The condition is strict, so a reading equal to
                            // ChargeTest_LowerChargeLevel ends the discharge. A battery already at
                            // or below it skips the loop and goes straight to Charging.
                            while (CurrentValue > ChargeTest_LowerChargeLevel)
                            {
                                //make sure the forced discharge is still enabled.
                                Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.ForcedDischarge);
                                if (Return != enReturnCode.Success)
                                {
                                    HandleTestError("Failed Setting Battery to Forced Discharge.", BatteryTestErrorCodes.ERROR_CHARGETEST_FORCED_DISCHARGE_FAILURE);
                                    return false;
                                }

                                //check for a stop file
                                VisionControlFileCheck(false, ChargeTestCycles);

                                //Check Battery Alarms
                                if (CheckBatteryAlarms(ChargeIndex, BatteryData, BatteryInfo) == false)
                                {
                                    HandleTestError("Battery Alarm Detected. Ending Test.", BatteryTestErrorCodes.ERROR_CHARGETEST_BATTERY_ALARM);
                                    SetBatteryChargeState((byte)ChargeIndex, ChargeControl.Normal);
                                    SetBatteryChargeState(99, ChargeControl.Normal);
                                    return false;
                                }
                                Thread.Sleep(10000);
                                FailCounter++;
                                GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);
                                CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);
                                UpdatePercentageComplete(CurrentState, CurrentValue, ChargeTestCycles);
                                if (FailCounter >= ChargeTest_LogFrequency)
                                {
                                    //Log Data to File
                                    GenerateBatteryChargeLog(ChargeIndex, BatteryData, BatteryInfo, CurrentState, CurrentValue);
                                    FailCounter = 0;
                                }
                            }
                            // No cycle is consumed on a discharge; the Charging state decrements
                            // when it reaches the upper level.
                            CurrentState = ChargeTestStates.ChargingState;
                            WriteRegistryKey(@"HPBatteryTest", @"State", Convert.ToUInt32(CurrentState));
                        }
                        else
                        {
                            //No Cycles Required. Once discharging state begins its final. No Forcing a discharge and then stopping. Instead begin discharging and go all the way to upopark value
                            //Set transient state to full discharge state
                            Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.ForcedDischarge);
                            if (Return != enReturnCode.Success)
                            {
                                HandleTestError("Failed Setting Battery to Forced Discharge.", BatteryTestErrorCodes.ERROR_CHARGETEST_FORCED_DISCHARGE_FAILURE);
                                return false;
                            }
                            //Monitor Battery Discharge
                            FailCounter = 0;
                            if (CDM_Mode)
                            {
                                CDM_LogString("Discharge State: Discharging Battery to UpperParkValue.");
                            }
                            else
                            {
                                DebugPrint("Discharge State: Discharging Battery to UpperParkValue.");
                            }
                            WriteDebugLogs("Discharge State: Discharging Battery to UpperParkValue.");
                            // This uses the same polling pattern as the lower-level discharge, but
                            // stops at ChargeTest_UpperParkValue. If capacity is already at or
                            // below it, the loop is skipped and Parking follows at once.
                            while (CurrentValue > ChargeTest_UpperParkValue)
                            {
                                //make sure the forced discharge is still enabled.
                                Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.ForcedDischarge);
                                if (Return != enReturnCode.Success)
                                {
                                    HandleTestError("Failed Setting Battery to Forced Discharge.", BatteryTestErrorCodes.ERROR_CHARGETEST_FORCED_DISCHARGE_FAILURE);
                                    return false;
                                }

                                //check for a stop file
                                VisionControlFileCheck(false, ChargeTestCycles);
                                //Check Battery Alarms
                                if (CheckBatteryAlarms(ChargeIndex, BatteryData, BatteryInfo) == false)
                                {
                                    HandleTestError("Battery Alarm Detected. Ending Test.", BatteryTestErrorCodes.ERROR_CHARGETEST_BATTERY_ALARM);
                                    SetBatteryChargeState((byte)ChargeIndex, ChargeControl.Normal);
                                    SetBatteryChargeState(99, ChargeControl.Normal);
                                    return false;
                                }
                                Thread.Sleep(10000);
                                FailCounter++;
                                GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);
                                CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);
                                UpdatePercentageComplete(CurrentState, CurrentValue, ChargeTestCycles);
                                if (FailCounter >= ChargeTest_LogFrequency)
                                {
                                    //Log Data to File
                                    GenerateBatteryChargeLog(ChargeIndex, BatteryData, BatteryInfo, CurrentState, CurrentValue);
                                    FailCounter = 0;
                                }
                            }
                            // Parking is the only state that sets ChargeTestExit, so this
                            // transition leads to the end of the test.
                            CurrentState = ChargeTestStates.ParkingState;

                            WriteRegistryKey(@"HPBatteryTest", @"State", Convert.ToUInt32(CurrentState));
                        }
                        break;

                    // Charging forces a charge until capacity reaches ChargeTest_UpperChargeLevel,
                    // and fails the test if the reading stays unchanged for longer than
                    // ChargeTest_ChargeTimeout seconds. Success moves to Discharging and uses up
                    // one cycle.
                    case ChargeTestStates.ChargingState:
                        //Set Message
                        if (CDM_Mode)
                        {
                            CDM_LogString("ChargeTest - Charge State.");
                        }
                        else
                        {
                            DebugPrint("ChargeTest - Charge State.");
                        }
                        WriteDebugLogs("ChargeTest - Charge State.");
                        //Get our Current Battery Capacity
                        GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);

                        CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);

                        //Log to File Battery Data
                        GenerateBatteryChargeLog(ChargeIndex, BatteryData, BatteryInfo, CurrentState, CurrentValue);

                        //Set Battery to Forced Charge.
                        Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.ForcedCharge);
                        if (Return != enReturnCode.Success)
                        {
                            HandleTestError("Failed Setting Battery to Forced Charge.", BatteryTestErrorCodes.ERROR_CHARGETEST_FORCED_CHARGE_FAILURE);
                            return false;
                        }

                        //Monitor Battery Charge
                        PreviousValue = CurrentValue;
                        // PreviousValue and BeginChargeTime form the stall detector: they hold the
                        // last capacity reading that changed and the time it changed.
                        BeginChargeTime = DateTime.Now;
                        FailCounter = 0;
                        if (CDM_Mode)
                        {
                            CDM_LogString("Charge State: Charging Battery to UpperChargeValue.");
                        }
                        else
                        {
                            DebugPrint("Charge State: Charging Battery to UpperChargeValue.");
                        }
                        WriteDebugLogs("Charge State: Charging Battery to UpperChargeValue.");
                        // A battery already at or above the upper level skips the loop and moves
                        // to Discharging with one cycle consumed.
                        while (CurrentValue < ChargeTest_UpperChargeLevel)
                        {
                            //make sure the forced charge is still enabled.
                            Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.ForcedCharge);
                            if (Return != enReturnCode.Success)
                            {
                                HandleTestError("Failed Setting Battery to Forced Charge.", BatteryTestErrorCodes.ERROR_CHARGETEST_FORCED_CHARGE_FAILURE);
                                return false;
                            }
                            //check for a stop file
                            VisionControlFileCheck(false, ChargeTestCycles);
                            //Check Battery Alarms
                            if (CheckBatteryAlarms(ChargeIndex, BatteryData, BatteryInfo) == false)
                            {
                                HandleTestError("Battery Alarm Detected. Ending Test.", BatteryTestErrorCodes.ERROR_CHARGETEST_BATTERY_ALARM);
                                SetBatteryChargeState((byte)ChargeIndex, ChargeControl.Normal);
                                SetBatteryChargeState(99, ChargeControl.Normal);
                                return false;
                            }
                            Thread.Sleep(10000);
                            // Here FailCounter only paces the log writes; the charge timeout is
                            // tracked separately by wall-clock time.
                            FailCounter++;
                            //Make sure we are gaining progress by Monitoring the remaining capacity. If it doesnt increase within the charge timeout, error out.
                            GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);
                            CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);
                            UpdatePercentageComplete(CurrentState, CurrentValue, ChargeTestCycles);
                            if (FailCounter >= ChargeTest_LogFrequency)
                            {
                                //Log Data to File
                                GenerateBatteryChargeLog(ChargeIndex, BatteryData, BatteryInfo, CurrentState, CurrentValue);
                                FailCounter = 0;
                            }
                            // The timer resets only when the reading differs from PreviousValue,
                            // so any change, up or down, restarts the stall window. With a timeout
                            // of 600 seconds and 10-second polls, about 60 identical readings in a
                            // row end the test.
                            if (CurrentValue == PreviousValue)
                            {
                                //Check times
                                CurrentChargeTime = DateTime.Now;
                                TimeSpan span = CurrentChargeTime - BeginChargeTime;
                                // ChargeTest_ChargeTimeout is compared with TotalSeconds, so it is
                                // in seconds, and a stall lasting exactly the timeout still
                                // passes.
                                if ((span.TotalSeconds > ChargeTest_ChargeTimeout) && (CurrentValue == PreviousValue))
                                {
                                    //Error out here.
                                    HandleTestError("Battery Charge Timeout.", BatteryTestErrorCodes.ERROR_CHARGETEST_CHARGE_TIMEOUT);
                                    return false;
                                }
                            }
                            else
                            {
                                PreviousValue = CurrentValue;
                                BeginChargeTime = DateTime.Now;
                            }
                        }
                        // The next state, the decrement and both registry writes happen before the
                        // next state runs, so an interrupted run resumes in Discharging with the
                        // reduced count.
                        CurrentState = ChargeTestStates.DischargingState;
                        WriteRegistryKey(@"HPBatteryTest", @"State",Convert.ToUInt32(CurrentState));
                        if (ChargeTestCycles > 0)
                            ChargeTestCycles--;
                        WriteRegistryKey(@"HPBatteryTest", @"CycleCount", ChargeTestCycles);
                        break;

                    // Parking sets the tested battery to Normal and then IdleState, sets index 99
                    // to Normal and then ForcedDischarge, and ends the loop. State stays stored as
                    // ParkingState, so a later resume without ChargeTest_Init enters this state
                    // directly.
                    case ChargeTestStates.ParkingState:
                        //Set Message
                        if (CDM_Mode)
                        {
                            CDM_LogString("ChargeTest - Park State.");
                        }
                        else
                        {
                            DebugPrint("ChargeTest - Park State.");
                        }
                        WriteDebugLogs("ChargeTest - Park State.");
                        //Get our Current Battery Capacity
                        GetBatteryTestData(ChargeIndex, BatteryXmlData, BatteryData, BatteryInfo);

                        CurrentValue = GetBatteryCapacity(ChargeIndex, BatteryData, BatteryInfo);

                        //Log to File Battery Data
                        GenerateBatteryChargeLog(ChargeIndex, BatteryData, BatteryInfo, CurrentState, CurrentValue);
                        //Set Battery back to Normal Mode.
                        Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.Normal);
                        // Unlike the charge and discharge states, Parking does not poll; it makes
                        // its mode changes once and finishes.
                        if (Return != enReturnCode.Success)
                        {
                            HandleTestError("Failed Setting Battery to Normal Operation.", BatteryTestErrorCodes.ERROR_CHARGETEST_NORMAL_OPERATION_FAILURE);
                            return false;
                        }
                        // The battery goes from Normal to IdleState; the check that follows tests
                        // the result of the index 99 call.
                        Return = SetBatteryChargeState((byte)ChargeIndex, ChargeControl.IdleState);
                        Return = SetBatteryChargeState(99, ChargeControl.Normal);
                        if (Return != enReturnCode.Success)
                        {
                            HandleTestError("Failed Setting AC to Normal Operation.", BatteryTestErrorCodes.ERROR_CHARGETEST_AC_NORMAL_FAILURE);
                            return false;
                        }

                        // When the method returns true, index 99 is left in ForcedDischarge.
                        Return = SetBatteryChargeState(99, ChargeControl.ForcedDischarge);
                        if (Return != enReturnCode.Success)
                        {
                            HandleTestError("Failed Setting AC to Disabled Charge Operation.", BatteryTestErrorCodes.ERROR_CHARGETEST_AC_DISABLE_FAILURE);
                            return false;
                        }
                        ChargeTestExit = true;
                        break;
                }
            } while (!ChargeTestExit); //End While Loop

            // Only the Parking state leads here; every other exit is an early false return after
            // HandleTestError.
            return true;
        }

        /// <summary>
        /// Classifies a manufacturer string by one of two patterns. The first is three characters
        /// passing isdigit, a dash and a character isPackSupplierValid accepts; the second is two
        /// isdigit characters, a dash and an isdigit character. The supplier character is then
        /// mapped to a PACK_SUPPLIER value. "123-4x" matches the first and reads index 4; "12-4x"
        /// matches the second and reads index 3. Anything else, including a supplier character with
        /// no mapping, returns PACK_SUPPLIER_MAX.
        /// </summary>
        PACK_SUPPLIER BatteryGetPackSupplier(string Manufacturer)
        {
            // PACK_SUPPLIER_MAX is the result for every unmatched case.
            PACK_SUPPLIER Supplier = PACK_SUPPLIER.PACK_SUPPLIER_MAX;  
            // char.Parse of a one-character substring gives that character, so each test looks at
            // one position. && stops at the first failing test, so later positions are read only
            // when earlier ones pass. A null Manufacturer throws here, and so does a string too
            // short for a position that is reached; "12" throws on the third position.
            if( isdigit(char.Parse(Manufacturer.Substring(0, 1)) ) && isdigit( char.Parse(Manufacturer.Substring(1,1)) ) && isdigit( char.Parse(Manufacturer.Substring(2,1)) ) && char.Parse(Manufacturer.Substring(3,1)) .Equals('-') && isPackSupplierValid(char.Parse(Manufacturer.Substring(4,1)) ))
            {
                // In this pattern index 4 holds the supplier code. '6', and letters other than
                // 'A', 'B' and 'C', have no branch and keep the default.
                if(Manufacturer[4] == '1')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_SIMPLO;
                }
                else if(Manufacturer[4] == '2')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_DYNAPACK;
                }
                else if(Manufacturer[4] == '3')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_STL;
                }
                else if(Manufacturer[4] == '4')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_LGC;
                }
                else if(Manufacturer[4] == '5')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_SAMSUNG;
                }
                else if(Manufacturer[4] == '7')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_CELXPERT;
                }
                else if(Manufacturer[4] == '8')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_PANASONIC_SANYO;
                }
                else if(Manufacturer[4] == '9')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_SONY;
                }
                else if(Manufacturer[4] == 'A')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_COSMX;
                }
                else if(Manufacturer[4] == 'B')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_ATL;
                }
                else if(Manufacturer[4] == 'C')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_SUNWODA;
                }
            }
            else if( isdigit( char.Parse(Manufacturer.Substring(0,1)) ) && isdigit( char.Parse(Manufacturer.Substring(1,1)) ) && char.Parse(Manufacturer.Substring(2,1)) .Equals('-') && isdigit( char.Parse(Manufacturer.Substring(3,1)) ) )	
            {
                // In the shorter pattern the code is at index 3, and only the digits '1' to '5'
                // and '7' to '9' map; a '0' or '6' keeps PACK_SUPPLIER_MAX.
                if(Manufacturer[3] == '1')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_SIMPLO;
                }
                else if(Manufacturer[3] == '2')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_DYNAPACK;
                }
                else if(Manufacturer[3] == '3')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_STL;
                }
                else if(Manufacturer[3] == '4')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_LGC;
                }
                else if(Manufacturer[3] == '5')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_SAMSUNG;
                }
                else if(Manufacturer[3] == '7')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_CELXPERT;
                }
                else if(Manufacturer[3] == '8')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_PANASONIC_SANYO;
                }
                else if(Manufacturer[3] == '9')
                {
                    Supplier = PACK_SUPPLIER.PACK_SUPPLIER_SONY;
                }
            }
            else
            {
                Supplier = PACK_SUPPLIER.PACK_SUPPLIER_MAX;
            }
            // The chosen value, including the default, is logged before it is returned.
            WriteDebugLogs("BatteryGetPackSupplier() : PackSupplier: " + Supplier);
            return Supplier;
        }
    }
}
