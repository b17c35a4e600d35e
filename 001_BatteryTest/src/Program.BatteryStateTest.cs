/*
 * Runs the battery state test over every battery slot and decides whether it passes or fails. It
 * first reads the system ID, the SMBIOS family and the charge-limit settings from firmware. Any
 * counterfeit or recalled battery fails every slot without being tested. Otherwise each slot is
 * tested up to four times until its result settles, and a log is written for the whole run. The
 * method then maps the results for slots 0, 1 and 2 to pass or fail. Helpers read the SMBIOS
 * family and the per-battery low-temperature flags over WMI, and restore normal charge control
 * when the test is killed.
 */
using System;
using System.Linq;
using System.Xml;
using System.Management;
using System.Runtime.InteropServices.ComTypes;
using ClassLibraryCommon;
using OSDataCapture;

namespace BatteryTest
{
    partial class Program
    {
        /// <summary>
        /// Main execution function for battery tests
        /// </summary>
        private bool BatteryStateTest(
            UInt16 BatteryCount,
            XmlDocument[] BatteryXmlData,
            BatteryData[] BatteryData,
            BatteryInfo[] BatteryInfo,
            bool ACPowerOn,
            bool ACadapterOK,
            bool[] BatteryLowTemp,
            bool[] HPBatteryCountrefeit, 
            IXVEVO.BRCU.SystemInfo sysInfoForBattRecall
            )
        {
            // Repeats counts down the remaining passes of the retry loop, and Percent is the
            // progress value sent in CDM mode. The byte i indexes batteries in every loop and is
            // still read after them.
            uint Repeats, Percent;
            byte i;
            bool Retry;
            string SysID;
            // StartTime is taken before any firmware query, so the logged duration includes the
            // family and settings reads.
            DateTime StartTime = DateTime.Now;
            DateTime EndTime;

            // -1 means no battery care limit was read. The code only acts on the values 50, 80 and
            // 100, with -1 as the not-set case.
            int battCareMaxVal = -1;
            // This string stays "Not Supported" unless SetAdaptiveBatteryExtenderString replaces
            // it. Later logging tells "set" from "unset" by comparing against this exact text.
            string AdaptiveBatteryExtenderStatus = "Not Supported";
            BAT_HEALTH_MAN_OPTIONS batHealthMan = BAT_HEALTH_MAN_OPTIONS.BAT_UNKNOWN;

            HP_SMBIOS_FAMILY familyId;
            // These flags are shared by all batteries. Once any battery skips its charge test for
            // battery care or health management, the swelling-prevention line is logged for every
            // battery that reaches the final logging.
            bool isBattCareSet = false;
            bool isBattHealthSet = false;
            bool counterfeitFound = false;

            // SysID is passed to isPerseusCPC many times below, so it must be read before any of
            // those checks.
            SysID = GetSystemID();

            familyId = SmbiosGetHpFamilyID();

            // Business notebooks read the health manager option, the care limit and the
            // low-temperature flags. Consumer notebooks and isPerseusCPC systems skip the health
            // manager, so batHealthMan stays BAT_UNKNOWN for them. The boolean returned by
            // GetBatteryLowTemp is ignored here.
            if (familyId == HP_SMBIOS_FAMILY.HP_FAMILY_BUSINESS_NB) {
                GetBatteryHealthManager(ref batHealthMan);
                GetBatteryCareFunction(ref battCareMaxVal);
                GetBatteryLowTemp(BatteryLowTemp);
            }
            else if (familyId == HP_SMBIOS_FAMILY.HP_FAMILY_CONSUMER_NB || isPerseusCPC(SysID)) {
                GetBatteryCareFunction(ref battCareMaxVal);
                GetBatteryLowTemp(BatteryLowTemp);
            }

            // The adaptive extender string is copied into each slot up to SystemBatterySupport,
            // the field, not the BatteryCount parameter. For other families the slots keep
            // whatever value they already hold.
            if (familyId == HP_SMBIOS_FAMILY.HP_FAMILY_CONSUMER_NB || isPerseusCPC(SysID) || familyId == HP_SMBIOS_FAMILY.HP_FAMILY_BUSINESS_NB || familyId == HP_SMBIOS_FAMILY.HP_FAMILY_MOBILE_THINCLIENT)
            {
                SetAdaptiveBatteryExtenderString(ref AdaptiveBatteryExtenderStatus);

                for (i = 0; i < SystemBatterySupport; i++)
                {
                    BatteryData[i].AdaptiveBatteryExtender = AdaptiveBatteryExtenderStatus;
                }
            }

            //If there is a nonHP/Counterfeit battery, then set it as failure. Skip all battery checks
            for (i = 0; i < SystemBatterySupport; i++)
            {
                // A single counterfeit flag on any slot fails all slots. The inner loop reuses i,
                // and the break leaves the outer loop after that inner loop has run to the end.
                if(HPBatteryCountrefeit[i])
                {
                    for (i = 0; i < SystemBatterySupport; i++)
                    {
                        BatteryData[i].TestResult = 0xff;
                        BatteryData[i].BatteryIndividualLogicStateResult = 0xff;
                        BatteryData[i].BatteryIndividualChargeStateResult = 0xff;
                    }
                    counterfeitFound = true;
                    break;
                }
            }
            // On the counterfeit and recall paths no battery is tested, but EndTime is still set
            // so the log below always has a valid time span.
            if (counterfeitFound)
            {
                EndTime = DateTime.Now;
            }
            else if (sysInfoForBattRecall.PrimaryBattery.RecallState == IXVEVO.BRCU.RecallStateEnum.Recall ||
                sysInfoForBattRecall.PrimaryBattery.RecallState == IXVEVO.BRCU.RecallStateEnum.Recalled ||
                sysInfoForBattRecall.SecondaryBattery.RecallState == IXVEVO.BRCU.RecallStateEnum.Recall ||
                sysInfoForBattRecall.SecondaryBattery.RecallState == IXVEVO.BRCU.RecallStateEnum.Recalled)
            {
                // A recall or recalled state on either the primary or secondary battery gives
                // every slot 0xff in all three result fields, the same as a counterfeit battery.
                for (i = 0; i < SystemBatterySupport; i++)
                {
                    BatteryData[i].TestResult = 0xff;
                    BatteryData[i].BatteryIndividualLogicStateResult = 0xff;
                    BatteryData[i].BatteryIndividualChargeStateResult = 0xff;
                }
                EndTime = DateTime.Now;
            }
            else
            {
                // Four passes at most, because Repeats is decremented once per pass and the loop
                // stops when it reaches 0.
                Repeats = 4;
                // Initial State by Charge Control
                SetBatteryChargeState(0, ChargeControl.Normal);
                // Charge control is reset to Normal on slots 0 and 1 and on index 99 before
                // testing. Slot 2 is reset only when more than two batteries are supported.
                SetBatteryChargeState(1, ChargeControl.Normal);
                if (SystemBatterySupport > 2) SetBatteryChargeState(2, ChargeControl.Normal); //Valid only for mobile thin client
                SetBatteryChargeState(99, ChargeControl.Normal);

                do
                {
                    Retry = false;
                    if (CDM_Mode == true)
                    {
                        // Progress grows from pass to pass: with Repeats 4 it is 100 - 3*33 = 1,
                        // then 34, 67, and 100 on the fourth pass.
                        Percent = 100 - ((Repeats - 1) * 33);
                        CDM_UpdatePercentage(Percent);
                    }
                    VisionControlFileCheck(false, 1);

                    for (i = 0; i < SystemBatterySupport; i++)
                    {
                        if (isPerseusCPC(SysID))
                        {
                            // On isPerseusCPC systems, slots 1 and 2 are skipped on every pass.
                            // Their TestResult keeps its earlier value and is never retested.
                            if(i == 1 || i == 2) //battery State not supported on Secondary Battery on CPC SystemBatterySupport must be 2
                            {
                                DebugPrint("State test is not supported on Battery Index: " + i);
                                WriteDebugLogs("State test is not supported on Battery Index: " + i);
                                continue;
                            }
                        }
                        //Only scan for batteries not removed and with invalid results
                        if ((BatteryData[i].TestResult & 0xf0) != 0 && BatteryData[i].TestResult != 0x60)
                        {
                            //have to check old CDM systems - where bit not default
                            if (ChargeControlSupported == ChargeControlSupport.Failed)
                            {
                                // Failed is reset to Supported before each battery's data is
                                // fetched. The Failed check further down only fires if the value
                                // is set to Failed again during this battery's pass.
                                ChargeControlSupported = ChargeControlSupport.Supported;
                            }

                            // Retrieve Battery Test data and Supported Battery info
                            GetBatteryTestData(i, BatteryXmlData, BatteryData, BatteryInfo);
                            // The slot's extender status is written again because
                            // GetBatteryTestData may have overwritten the BatteryData entry.
                            BatteryData[i].AdaptiveBatteryExtender = AdaptiveBatteryExtenderStatus;
                            if (BatteryData[i].Present)
                            {
                                // Warranty, calibration type and design cycle count all depend on
                                // the manufacturer string just read. Calibration type also depends
                                // on the system ID.
                                BatteryData[i].WarrantyLength = SysDiagsBatteryGetWarrantyLength(BatteryData[i].Manufacturer);
                                BatteryData[i].CalibrationType = SysDiagsBatteryGetCalibrationType(BatteryData[i].Manufacturer, SysID);
                                BatteryData[i].DesignCycleCount = SysDiagsBatteryGetDesignCycleCount(BatteryData[i].Manufacturer);
                                
                                //DisplayStatusWord
                                BatteryData[i].TempAlarm = ((BatteryInfo[i].StatusWord & 0x1000) == 0x1000);

                                // Set Charge Temp OK from inputs rather than SysDiags sensor
                                BatteryData[i].ChargeTempOk = true;
                                // Charging is treated as not temperature-safe when the reported
                                // temperature exceeds the BAT_MANUF_SIGNATURE_BYTE1 constant or
                                // when status word bit 0x1000 is set.
                                if ((BatteryInfo[i].Temperature > BAT_MANUF_SIGNATURE_BYTE1) || (BatteryData[i].TempAlarm))
                                {
                                    BatteryData[i].ChargeTempOk = false;
                                }
                                
                                //Check for charge status
                                BatteryData[i].BatteryCharge = false;
                                // A Supported state always allows charging. A NotSupported state
                                // allows it only when the reported current is positive. A Failed
                                // state never allows it.
                                if (ChargeControlSupported == ChargeControlSupport.Supported ||
                                    (ChargeControlSupported == ChargeControlSupport.NotSupported
                                        &&
                                        (BatteryInfo[i].Current > 0) // Charging
                                    )
                                    )
                                {
                                    // In practice, a NotSupported state with zero or negative
                                    // current leaves BatteryCharge false, and that later blocks
                                    // the charge test.
                                    BatteryData[i].BatteryCharge = true;
                                }

                                // Set FullCharge status from inputs rather than SysDiags sensor
                                BatteryData[i].FullChargeStatus = false;
                                // Status word bit 0x20 is read as the fully-charged flag,
                                // independent of the capacity ratio computed below.
                                if ((BatteryInfo[i].StatusWord & 0x20) == 0x20)
                                {
                                    BatteryData[i].FullChargeStatus = true;
                                }

                                // Set ChargeCapacity as a percentage of the design capacity
                                BatteryData[i].ChargeCapacity = (UInt16)(100 * BatteryInfo[i].FullChargeCapacity / BatteryInfo[i].DesignCapacity);

                                if (BatteryData[i].ChargeCapacity > 100)
                                {
                                    // A worn value reading above design, such as 5200/5000 = 104,
                                    // is clamped to 100 so the field stays in 0..100.
                                    BatteryData[i].ChargeCapacity = 100;
                                }

                                BatteryData[i].FullCharge = false;
                                // FullCharge needs the integer ratio to reach 100. For example,
                                // 995 remaining of 1000 gives 99 and stays false, while 1000 of
                                // 1000 gives 100 and sets it.
                                if (((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) > 99) BatteryData[i].FullCharge = true;

                                BatteryData[i].DeepDischarge = false;
                                BatteryData[i].LowVoltageDisable = false;

                                // Both flags are cleared just before this call so it can set them
                                // fresh for this battery. The charge-test gate below reads them
                                // right after.
                                BatteryCheckDeepDischargeAndLowVoltage(BatteryData, BatteryInfo, i);

                                // Do Charge Test
                                BatteryData[i].ChargeTest = false;

                                // The charge test runs only when all eight conditions hold. The
                                // else-if chain below logs and records a message for the first
                                // condition that failed, in this same order.
                                if (ACPowerOn &&
                                    BatteryData[i].BatteryCharge == true &&
                                    BatteryData[i].ChargeTempOk == true &&
                                    BatteryData[i].FullChargeStatus == false &&
                                    (((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) < 90) &&
                                    ACadapterOK != false &&
                                    BatteryData[i].DeepDischarge == false &&
                                    BatteryData[i].LowVoltageDisable == false)
                                {
                                    BatteryData[i].ChargeTest = true;

                                    if (familyId == HP_SMBIOS_FAMILY.HP_FAMILY_CONSUMER_NB || familyId == HP_SMBIOS_FAMILY.HP_FAMILY_BUSINESS_NB || isPerseusCPC(SysID))
                                    {
                                        // A battery that is idle at its care limit is not charging
                                        // because of the limit, not because of a fault. For
                                        // example, with a limit of 50, Current 0 and 470 of 1000
                                        // remaining, 47 >= 46, so the charge test is turned off.
                                        // At 45% it still runs.
                                        if (battCareMaxVal != -1) //check if battery care feature is set.
                                        {
                                            //if battery care is set to value 50, skip charge test if battery is set to 46% ~ 50% range AND current is 0 (battery not charing)
                                            if (battCareMaxVal == 50 &&
                                                BatteryInfo[i].Current == 0 &&
                                                (((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) >= (battCareMaxVal - 4)))
                                            {
                                                BatteryData[i].ChargeTest = false;
                                                isBattCareSet = true;

                                                WriteDebugLogs("Will not check battery charging because the Current is 0 and battery is greater than or equal to the 46%~50% range. Battery Care Function is enabled to 50%.");

                                                BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_HEALTH_CARE;
                                            }
                                            else if (battCareMaxVal == 80 &&
                                                BatteryInfo[i].Current == 0 &&
                                                (((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) >= (battCareMaxVal - 4)))
                                            {
                                                BatteryData[i].ChargeTest = false;
                                                isBattCareSet = true;

                                                WriteDebugLogs("Will not check battery charging because the Current is 0 and battery is greater than or equal to the 76%~80% range. Battery Care Function is enabled to 80%.");

                                                BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_HEALTH_CARE;
                                            }
                                        }
                                    }

                                    if (familyId == HP_SMBIOS_FAMILY.HP_FAMILY_BUSINESS_NB)
                                    {
                                        // Only business notebooks have a health manager value. The
                                        // two options handled here both skip the test at 75% or
                                        // more with zero current. BAT_MAX_DUR never skips the
                                        // test, so a charging check is still expected there.
                                        if (batHealthMan != BAT_HEALTH_MAN_OPTIONS.BAT_UNKNOWN) { //check if battery health mode is set to one of the 3 values.
                                            //If Battery Health Management OPTION "Let IXVEVO manage my battery charging" is Set and Current is 0 meaning the Battery is not charging AND Charged is over 75% as in the 75%~80% range of battery capacity, then skip the battery charge test.
                                            if (batHealthMan == BAT_HEALTH_MAN_OPTIONS.BAT_HP_MAN &&
                                                BatteryInfo[i].Current == 0 &&
                                                (((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) >= (75)))
                                            {
                                                BatteryData[i].ChargeTest = false;
                                                isBattHealthSet = true;

                                                WriteDebugLogs("Will not check battery charging because the Current is 0 and battery is greater than or equal to the 75%~80% range. Battery Health Management is enabled to \"Let IXVEVO manage my battery charging\".");

                                                BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_HEALTH_CARE;
                                            }
                                            //If Battery Health Management OPTION "Maximize my battery health" is Set and Current is 0 meaning the Battery is not charging AND Charged is over 75% as in the 75%~80% range of battery capacity, then skip the battery charge test.
                                            else if (batHealthMan == BAT_HEALTH_MAN_OPTIONS.BAT_MAX_HEALTH &&
                                                BatteryInfo[i].Current == 0 &&
                                                (((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) >= (75)))
                                            {
                                                BatteryData[i].ChargeTest = false;
                                                isBattHealthSet = true;

                                                WriteDebugLogs("Will not check battery charging because the Current is 0 and battery is greater than or equal to the 75%~80% range. Battery Health Management is enabled to \"Maximize my battery health\".");

                                                BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_HEALTH_CARE;
                                            }
                                        }
                                    }

                                    // Skip the charge test for batteries 1 and 2 on platforms with Perseus CPC.
                                    if(isPerseusCPC(SysID) && (i == 1 || i == 2)) BatteryData[i].ChargeTest = false;
                                }
                                else if (!ACPowerOn)
                                {
                                    WriteDebugLogs("Will not check battery charging since AC Power is not ON");
                                    BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_AC_POWER_ON;
                                }
                                else if (!BatteryData[i].BatteryCharge)
                                {
                                    WriteDebugLogs("Will not check battery charging since the BatteryCharge variable is FALSE");
                                    BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_BATTERY_CHARGE;
                                }
                                else if (!BatteryData[i].ChargeTempOk)
                                {
                                    WriteDebugLogs("Will not check battery charging since the TempCharge variable is FALSE");
                                    BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_CHARGE_TEMP;
                                }
                                else if (BatteryData[i].FullChargeStatus)
                                {
                                    WriteDebugLogs("Will not check battery charging since the FullChargeStatus variable is TRUE");
                                    BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_FULL_CHARGE_STATUS;
                                }
                                else if (((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) >= 90)
                                {
                                    WriteDebugLogs("Will not check battery charging since the remaining capacity is bigger than 90%");
                                    // The message for this case is set when the integer ratio is
                                    // 90 or more, which is the exact complement of the < 90 gate
                                    // above.
                                    BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_CLOSE_FULL_CHARGE;

                                }
                                else if (!ACadapterOK)
                                {
                                    WriteDebugLogs("Will not check battery charging since AC Adapter is not OK");
                                    BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_ADAPTER_OK;
                                }
                                else if (BatteryData[i].DeepDischarge == true)
                                {
                                    WriteDebugLogs("Will not check battery charging since the DeepDischarge variable is TRUE");
                                    BatteryData[i].BattMsgToDisplay = BAT_CHARGE_TEST_HELP_MESSAGE.BAT_CHARGE_TEST_HELP_MSG_DEEP_DISHARGE;
                                }
                                else if (BatteryData[i].LowVoltageDisable == true)
                                {
                                    // This is the only skipped-test case that sets no
                                    // BattMsgToDisplay. The battery keeps whatever message it held
                                    // before.
                                    WriteDebugLogs("Will not check battery charging since the LowVoltageDisable variable is TRUE");
                                }

                                //nail a battery if charge control is failed and charge test is indeterminate.
                                if (BatteryData[i].ChargeTest == true && (ChargeControlSupported == ChargeControlSupport.Failed))
                                {
                                    // When charge control failed during this pass but a charge
                                    // test was due, the battery gets the no-charging error
                                    // directly. The logic and charge state fields keep their
                                    // previous values.
                                    BatteryData[i].TestResult = (uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_NO_BATTERY_CHARGING;
                                } //recompute based on the combined result when charge control is unsupported and charge test is true
                                else if (BatteryData[i].ChargeTest == true)
                                {
                                	WriteDebugLogs("Battery" + i + ": Executing Battery Logical State Test.");
                                    // The logic state run passes false in the ChargeTest position,
                                    // so its result leaves out the charge check. The charge state
                                    // run and the full run that follows use the real ChargeTest
                                    // value. TestResult comes from the full run.
                                    BatteryData[i].BatteryIndividualLogicStateResult = HpBatteryFunctionalTestLogic(BatteryInfo[i], ACPowerOn, BatteryData[i].ChargeCapacity, false, BatteryData[i].BatteryCharge, BatteryData[i].ChargeTempOk, BatteryData[i].DeepDischarge, BatteryData[i].FullCharge, BatteryData[i].LowVoltageDisable, BatteryLowTemp[i], BatteryCount); //Logic State
                                	WriteDebugLogs("Battery" + i + ": Executing Battery Charge State Test.");
                                    BatteryData[i].BatteryIndividualChargeStateResult = HpBatteryChargeTestLogic(BatteryInfo[i], ACPowerOn, BatteryData[i].ChargeCapacity, BatteryData[i].ChargeTest, BatteryData[i].BatteryCharge, BatteryData[i].ChargeTempOk, BatteryData[i].DeepDischarge, BatteryData[i].FullCharge, BatteryCount); //Charge State
                                	WriteDebugLogs("Battery" + i + ": Executing Battery Full Test.");
                                    BatteryData[i].TestResult = HpBatteryFunctionalTestLogic(BatteryInfo[i], ACPowerOn, BatteryData[i].ChargeCapacity, BatteryData[i].ChargeTest, BatteryData[i].BatteryCharge, BatteryData[i].ChargeTempOk, BatteryData[i].DeepDischarge, BatteryData[i].FullCharge, BatteryData[i].LowVoltageDisable, BatteryLowTemp[i], BatteryCount); //Entire Battery
                                }
                                else
                                {
                                	WriteDebugLogs("Battery" + i + ": Charge not detected, Executing Battery Full Test");
                                    BatteryData[i].TestResult = HpBatteryFunctionalTestLogic(BatteryInfo[i], ACPowerOn, BatteryData[i].ChargeCapacity, BatteryData[i].ChargeTest, BatteryData[i].BatteryCharge, BatteryData[i].ChargeTempOk, BatteryData[i].DeepDischarge, BatteryData[i].FullCharge, BatteryData[i].LowVoltageDisable, BatteryLowTemp[i], BatteryCount); //Entire Battery      
                                    // Without a charge test, the logic state result is the full
                                    // result itself, and 0xff marks the charge state as not run.
                                    BatteryData[i].BatteryIndividualLogicStateResult = BatteryData[i].TestResult;
                                    BatteryData[i].BatteryIndividualChargeStateResult = 0xff;
                                }

                                if ((BatteryData[i].TestResult & 0xf0) != 0)
                                {
                                    // A result whose upper nibble is nonzero counts as unsettled
                                    // and causes another pass. The same test at the top of the
                                    // loop picks this battery up again on the next pass.
                                    DebugPrint("Battery Test " + i + " Returned 0x" + Convert.ToString(BatteryData[i].TestResult, 16).ToUpper() + "(Logic State 0x" + Convert.ToString(BatteryData[i].BatteryIndividualLogicStateResult, 16).ToUpper() + ", Charge State 0x" + Convert.ToString(BatteryData[i].BatteryIndividualChargeStateResult, 16).ToUpper() + "). -- Retrying");
                                    WriteDebugLogs("Battery Test " + i + " Returned 0x" + Convert.ToString(BatteryData[i].TestResult, 16).ToUpper() + "(Logic State 0x" + Convert.ToString(BatteryData[i].BatteryIndividualLogicStateResult, 16).ToUpper() + ", Charge State 0x" + Convert.ToString(BatteryData[i].BatteryIndividualChargeStateResult, 16).ToUpper() + "). -- Retrying");
                                    Retry = true;
                                }
                            }
                            else
                            {
                                // An absent battery also asks for another pass. Its TestResult is
                                // left as GetBatteryTestData set it, so on later passes it is
                                // checked again by the same upper-nibble rule.
                                Retry = true;
                            }
                        }
                    }
                    Repeats--;
                } while (Retry && (Repeats > 0));
                // EndTime marks the end of the retry loop, so the summary logging below is not
                // counted in the test duration.
                EndTime = DateTime.Now;
           
                for (i = 0; i < SystemBatterySupport; i++)
                {
                    // The final summary is logged for every slot except 1 and 2 on isPerseusCPC
                    // systems, which were never tested.
                    if (!isPerseusCPC(SysID) || (i != 1 && i != 2))
                    { 
                        DebugPrint("Battery Test " + i + " Returned 0x" + Convert.ToString(BatteryData[i].TestResult, 16).ToUpper() + "(Logic State 0x" + Convert.ToString(BatteryData[i].BatteryIndividualLogicStateResult, 16).ToUpper() + ", Charge State 0x" + Convert.ToString(BatteryData[i].BatteryIndividualChargeStateResult, 16).ToUpper() + ").");
                        WriteDebugLogs("Battery Test " + i + " Returned 0x" + Convert.ToString(BatteryData[i].TestResult, 16).ToUpper() + "(Logic State 0x" + Convert.ToString(BatteryData[i].BatteryIndividualLogicStateResult, 16).ToUpper() + ", Charge State 0x" + Convert.ToString(BatteryData[i].BatteryIndividualChargeStateResult, 16).ToUpper() + ").");

                        // A 0x60 result gets no care or health details. Every other result, pass
                        // or fail, logs the charge percentage, the current and the active firmware
                        // charge limit.
                        if (BatteryData[i].TestResult != 0x60)
                        {
                            if (familyId == HP_SMBIOS_FAMILY.HP_FAMILY_BUSINESS_NB) {
                                if (batHealthMan != BAT_HEALTH_MAN_OPTIONS.BAT_UNKNOWN) { //check if battery health is set
                                    if (batHealthMan == BAT_HEALTH_MAN_OPTIONS.BAT_HP_MAN) {
                                        WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Health Manager is set in BIOS to Let IXVEVO manage my battery charging.");
                                    }
                                    else if (batHealthMan == BAT_HEALTH_MAN_OPTIONS.BAT_MAX_HEALTH) {
                                        WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Health Manager is set in BIOS to 75% ~ 80% Maximize my battery health.");
                                    }
                                    else if (batHealthMan == BAT_HEALTH_MAN_OPTIONS.BAT_MAX_DUR) {
                                        WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Health Manager is set in BIOS to 95% ~ 100% Maximize my battery duration.");
                                    }

                                    // isBattHealthSet becomes true if any battery skipped its
                                    // test, so this line appears under each battery logged after
                                    // that.
                                    if (isBattHealthSet) {
                                        //print the battery swelling prevention msg as skipped.
                                        WriteDebugLogs("Show Battery Swelling Prevention Message.");
                                    }
                                }
                                else {
                                    WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Battery Health Management not detected.");
                                }
                            }

                            if (familyId == HP_SMBIOS_FAMILY.HP_FAMILY_CONSUMER_NB || familyId == HP_SMBIOS_FAMILY.HP_FAMILY_BUSINESS_NB || isPerseusCPC(SysID))
                            {
                                if (battCareMaxVal != -1)
                                { //check if battery care is set
                                    if (battCareMaxVal == 50) {
                                        WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Battery care function is set in BIOS to 46%~50%.");

                                        if (isBattCareSet)
                                        {
                                            //print the battery swelling prevention msg as skipped.
                                            WriteDebugLogs("Show Battery Swelling Prevention Message.");
                                        }
                                    }
                                    else if (battCareMaxVal == 80) {
                                        WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Battery care function is set in BIOS to 76%~80%.");

                                        if (isBattCareSet)
                                        {
                                            //print the battery swelling prevention msg as skipped.
                                            WriteDebugLogs("Show Battery Swelling Prevention Message.");
                                        }
                                    }
                                    else if (battCareMaxVal == 100)
                                    {
                                        WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Battery care function is set in BIOS to 96%~100%.");
                                    }
                                } else if (AdaptiveBatteryExtenderStatus.CompareTo("Not Supported") != 0) {
                                    WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Adaptive Battery Optimizer is set in BIOS: " + AdaptiveBatteryExtenderStatus);
                                } else {
                                    WriteDebugLogs("Battery" + i + ": Charged to " + ((BatteryData[i].RemainingCapacity * 100) / (BatteryInfo[i].FullChargeCapacity)) + "% and current is " + (BatteryInfo[i].Current) + "mA. Battery Care function not detected.");
                                }
                            }

                            // The stored reason for skipping is logged only when the charge test
                            // did not run. It can be a battery care or health reason, or the first
                            // failed gate from the chain above.
                            if (BatteryData[i].ChargeTest == false) LogChargeTestDisabledStringMessages(BatteryData[i].BattMsgToDisplay, i);
                        }
                    }
                }
            }

            // The log is written before the results are judged, so a failed battery is still
            // logged. The CDM log call does not take the recall information.
            if (CDM_Mode == false)
                GenerateXmlLogFile(BatteryCount, BatteryData, BatteryInfo, StartTime, EndTime, ACPowerOn, ACadapterOK, BatteryLowTemp, HPBatteryCountrefeit, batHealthMan, battCareMaxVal, sysInfoForBattRecall); //Generate a XML log of the failure/success
            else
                GenerateCdmLogFile(BatteryCount, BatteryData, BatteryInfo, StartTime, EndTime, ACPowerOn, ACadapterOK, BatteryLowTemp, HPBatteryCountrefeit, batHealthMan, battCareMaxVal); //Generate a XML log of the failure/success

            // Any of the listed error codes on slot 0 fails the whole test at once, and slots 1
            // and 2 are not examined. Values not listed, such as 0xff, fall through and are not
            // treated as failures here.
            switch (BatteryData[0].TestResult) //Had to define battery 0 test error codes for CPC as well.
            {
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_MAIN_END_TEXT_EXE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_CODE_FAIL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_VALUE_FAIL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_RANGE_OVER):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_POINTER_NULL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_DEV_DESCR_NOT_OPEN):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_DEV_POWER_OFF):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_C_DESIGN_CAPACITY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_DESIGN_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_TERMINAL_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_FULL_CHARGE_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_CHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_1MIN_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_10MIN_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_1HR_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_AVERAGE_TIME_TO_EMPTY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_AVERAGE_TIME_TO_FULL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_BATTERY_TIME_TO_EMPTY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_NON_HP_BATTERY_INSTALLED):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_HIGH_TEMP_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_HIGH_TEMP_THRESHOLD):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_LOW_TEMP_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_NVAR_INIT_FAIL):
                    HandleTestError("Battery State Test Failed.  Battery 0 - Result 0x" + Convert.ToString(BatteryData[0].TestResult, 16), BatteryTestErrorCodes.ERROR_STATETEST_FAILURE);
                    return (false);
            }

            //Special Handling for Perseus CPC - Skip Battery 2 & 3 with index 1 & 2
            if (isPerseusCPC(SysID))
            {
                // This reads i as the loops above left it.
                if(i == 1 || i == 2)
                {
                    return (true);
                }
            }
            
            // Slot 1 is judged only if slot 0 passed. Its failure message names battery 1 and
            // returns false.
            switch (BatteryData[1].TestResult)
            {
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_MAIN_END_TEXT_EXE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_CODE_FAIL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_VALUE_FAIL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_RANGE_OVER):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_POINTER_NULL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_DEV_DESCR_NOT_OPEN):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_DEV_POWER_OFF):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_C_DESIGN_CAPACITY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_DESIGN_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_TERMINAL_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_FULL_CHARGE_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_CHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_1MIN_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_10MIN_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_1HR_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_AVERAGE_TIME_TO_EMPTY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_AVERAGE_TIME_TO_FULL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_BATTERY_TIME_TO_EMPTY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_NON_HP_BATTERY_INSTALLED):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_HIGH_TEMP_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_HIGH_TEMP_THRESHOLD):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_LOW_TEMP_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_NVAR_INIT_FAIL):
                    HandleTestError("Battery State Test Failed.  Battery 1 - Result 0x" + Convert.ToString(BatteryData[1].TestResult, 16), BatteryTestErrorCodes.ERROR_STATETEST_FAILURE);
                    return (false);
            }

            // Slot 2 is judged last with the same code list. Returning true requires that none of
            // the three slots matched a listed code.
            switch (BatteryData[2].TestResult)
            {
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_MAIN_END_TEXT_EXE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_CODE_FAIL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_VALUE_FAIL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_RANGE_OVER):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_POINTER_NULL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_DEV_DESCR_NOT_OPEN):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_COMMON_RETURN_DEV_POWER_OFF):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_C_DESIGN_CAPACITY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_DESIGN_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_TERMINAL_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_V_FULL_CHARGE_VOLTAGE):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_CHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_1MIN_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_10MIN_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_I_1HR_DISCHARGE_CURRENT):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_AVERAGE_TIME_TO_EMPTY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_AVERAGE_TIME_TO_FULL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_T_BATTERY_TIME_TO_EMPTY):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_NON_HP_BATTERY_INSTALLED):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_HIGH_TEMP_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_HIGH_TEMP_THRESHOLD):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_BATTERY_IN_LOW_TEMP_RECALL):
                case ((uint)HWST_BAT_ERR_CHECK.HWST_BAT_ERR_CHECK_NVAR_INIT_FAIL):
                    HandleTestError("Battery State Test Failed.  Battery 2 - Result 0x" + Convert.ToString(BatteryData[2].TestResult, 16), BatteryTestErrorCodes.ERROR_STATETEST_FAILURE);
                    return (false);
            }

            return (true);
        }

        /// <summary>
        /// Cleanup functions when the battery tests are killed.
        /// </summary>
        private void BatteryTestCleanup()
        {
            // Normal charge control is restored on slots 0, 1 and 2 and on index 99 unless the
            // charge test is in ParkingState, in which case the charge settings are left as they
            // are.
            if (CurrentState != ChargeTestStates.ParkingState)
            {
                SetBatteryChargeState(0, ChargeControl.Normal);
                SetBatteryChargeState(1, ChargeControl.Normal);
                SetBatteryChargeState(2, ChargeControl.Normal);  //Perseus Onwards.
                SetBatteryChargeState(99, ChargeControl.Normal);
            }
            if (CDM_Mode == true)
            {
                // In CDM mode the host gets a log line and a final 100% so its progress completes.
                // Otherwise the same text only goes to debug output. Both paths also write to the
                // debug log.
                CDM_LogString("Battery Test Killed.  Cleaning Up and Exiting Test.");
                CDM_UpdatePercentage(100);
            }
            else
            {
                DebugPrint("Battery Test Killed.  Cleaning Up and Exiting Test");
                DebugPrint("Update Percentage 100");
            }
            WriteDebugLogs("Battery Test Killed.  Cleaning Up and Exiting Test");
            WriteDebugLogs("Update Percentage 100");
        }

        /// <summary>
        /// Returns true only for the three system IDs listed, compared as whole strings. Any other
        /// ID, including one that only contains one of them, returns false.
        /// </summary>
        private bool isPerseusCPC(string SystemID)
        {
            //If new systems added, Update the SystemID here.
            if ((SystemID.CompareTo("8375") == 0) || (SystemID.CompareTo("8376") == 0) || (SystemID.CompareTo("8590") == 0))
            {
                return true;
            }
            return (false);
        }

       

        /// <summary>
        /// Only the ASCII digits '0' through '9' count, not other Unicode digits.
        /// </summary>
        private bool isdigit(char c)
        {
            if(c>='0' && c<='9')
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Accepts the digits and the uppercase letters A, B and C only. Lowercase 'a' to 'c'
        /// return false.
        /// </summary>
        private bool isPackSupplierValid(char c)
        {
            if ((c >= '0' && c <= '9') ||
                (c >= 'A' && c <= 'C'))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the digit's value, so '7' gives 7. Any non-digit also gives 0, so callers cannot
        /// tell '0' from invalid input by the result.
        /// </summary>
        private uint AsciiDecimalDigit2Value(char DecDigitChar)
        {
            if ((DecDigitChar >= '0') && (DecDigitChar <= '9'))
                return ((uint)DecDigitChar - '0');
            else
                return 0;
        }

        //SMBIOS delegate function
        private HP_SMBIOS_FAMILY SmbiosGetHpFamilyID()
        {
            // Returns UNKNOWN when the SMBIOS data or its type 1 string cannot be read. It returns
            // BUSINESS_NB or CONSUMER_NB when the string contains one of the two markers, checked
            // case-insensitively through ToUpper and business first. Otherwise it returns
            // HP_FAMILY_MAX, which matches none of the family checks in BatteryStateTest.
            SMBIOSdata smbios = new SMBIOSdata();
            string SystemFamily = "";

            //Get the Smbios raw data
            if (smbios.GetRawData() == false)
            {
                DebugPrint("Failed to get Smbios raw data.");
                WriteDebugLogs("Failed to get Smbios raw data.");
                return HP_SMBIOS_FAMILY.HP_FAMILY_UNKNOWN;
            }

            //type 1 string1 of Smbios is the unique id of the mobile platform
            if (smbios.GetTableStrings(1, ref SystemFamily))
            {
                // Contains is a substring match, so the marker may appear anywhere in the family
                // string.
                if (SystemFamily.ToUpper().Contains("103C_5336AN"))
                {
                    WriteDebugLogs("HP_SMBIOS_FAMILY : BUSINESS NB.");
                    return (HP_SMBIOS_FAMILY.HP_FAMILY_BUSINESS_NB);
                }
                else if (SystemFamily.ToUpper().Contains("103C_5335KV"))
                {
                    WriteDebugLogs("HP_SMBIOS_FAMILY: CONSUMER NB");
                    return (HP_SMBIOS_FAMILY.HP_FAMILY_CONSUMER_NB);
                }
            }
            else
            {
                DebugPrint("Failed to get system family.");
                WriteDebugLogs("Failed to get system family.");
                return HP_SMBIOS_FAMILY.HP_FAMILY_UNKNOWN;
            }

            return HP_SMBIOS_FAMILY.HP_FAMILY_MAX;
        }

        // Get Battery Low Temp for Notebooks
        private bool GetBatteryLowTemp(bool[] BattLowTemp)
        {
            // maxBatt sets how many entries of the caller's array are reset to false first. The
            // array must hold at least three elements. When the query finds nothing, these false
            // values are what the caller gets.
            string status = "";
            int maxBatt = 3;
            try
            {
                //Initialize the battery possibilities ongoing
                for (int i = 0; i < maxBatt; i++)
                {
                    BattLowTemp[i] = false;
                }

                ManagementObjectSearcher searcher   = new ManagementObjectSearcher("root\\HP\\InstrumentedBIOS", "SELECT * FROM HP_BIOSSetting where Name='Batt_LTemp'");
                ManagementObjectCollection searchCollection = searcher.Get();

                // Only the last matching WMI object's Value is kept, because status is overwritten
                // on each pass. A null Value on any object stops the method with false, leaving
                // the earlier reset in place.
                foreach (ManagementObject mObject in searchCollection)
                {
                    PropertyDataCollection properties = mObject.Properties;

                    if (properties["Value"].Value != null)
                    {
                        //properties["Value"] should return something like this "Batt_LTemp 00(Battery1) 00 00 00"
                        status = properties["Value"].Value.ToString();
                    }
                    else
                    {
                        WriteDebugLogs("Batt_LTemp section was blank.");
                        return (false);
                    }
                }
                // Tokens are counted from 1, and each even position maps to index (j - 1) / 2. For
                // "Batt_LTemp 00 00 FF" the token at j = 2 goes to index 0 and the token at j = 4
                // goes to index 1, which reads FF and becomes true. An empty status splits into
                // one token at j = 1, so nothing is set.
                string[] arr = status.Split(' ');
                int j = 0;
                foreach (string result in arr)
                {
                    j++;
                    //Based on above example string j=2, 4 and 6 contains the actual values of the BATT_LTemp for Battery1, Battery2, Battery3 respectively
                    if (j % 2 == 0) {
                        // Any token that contains "00" as a substring counts as the 00 value, so a
                        // token with extra text after it, like the one in the sample above, is
                        // still read as false.
                        if (result.Contains("00")) {
                            BattLowTemp[((j - 1) / 2)] = false; //00 value indicates that actual battery exceeded low temp recall and should not charge
                        }
                        else {
                            BattLowTemp[((j - 1) / 2)] = true; //FF value indicates that actual battery within specified press time specification
                        }
                        DebugPrint("Battery" + ((int)((j - 1) / 2)).ToString() + " Batt_LTemp is set to " + BattLowTemp[((j - 1) / 2)].ToString());
                        WriteDebugLogs("Battery" + ((int)((j - 1) / 2)).ToString() + " Batt_LTemp is set to " + BattLowTemp[((j - 1) / 2)].ToString());
                    }
                }
            }
            catch (ManagementException e)
            {
                // WMI failures are logged and return false. Any flags already reset or parsed
                // before the exception stay as they are in the caller's array.
                DebugPrint("An error occurred while querying for WMI data: " + e.Message);
                WriteDebugLogs("An error occurred while querying for WMI data: " + e.Message);
                return (false);
            }
            return (true);
        }
    }
}
