/*
 * Runs a calibration cycle on one selected battery: it checks for AC power and charge-control
 * support, sets every charge target to Normal, and looks up a calibration type that picks which
 * phases run and how wide each progress band is. Phases go in order: a forced charge up to
 * CalibrationTest_FullChargeValue, then either a 2.5-hour idle with target 99 forced to discharge
 * (type 3), or a forced discharge to CalibrationTest_LowerChargeLevel. For types 2, 4 and unknown
 * types, a second forced charge follows, and types 4 and unknown then add the idle. Each polling
 * loop refreshes battery XML through GetBatteryInfo and parses it into the shared BatteryXmlData,
 * BatteryData and BatteryInfo arrays at the selected index before reading capacity. Failures jump
 * to an exit that puts the battery and target 99 back to Normal and returns false, while
 * completion and Escape restore the same states and return true.
 */
using System;
using System.Xml;
using System.Threading;
using System.Security.Principal;
using System.Runtime.Serialization.Json;

namespace BatteryTest
{
	partial class Program
	{
	#region Learning Tests
		//---------------------------------------------------------------------
		// FUNCTION : BatteryCalibrationTest()
		//---------------------------------------------------------------------
		private Boolean BatteryCalibrationTest( Byte SelectedBatteryIndex, Boolean ACPowerOn, XmlDocument[] BatteryXmlData, BatteryData[] BatteryData, BatteryInfo[] BatteryInfo )
		{
			uint CurrentCapacity;
			uint StartingCapacity;
			DateTime tStart;
			string strBatteryXmlData;
			// Progress value sent to CDM_UpdatePercentage in CDM mode, or printed with DebugPrint
			// otherwise; it is recomputed in each loop from the current capacity or the idle
			// counter.
			UInt32 HpdiaInfo;
			// Width of each progress band, set by the switch below for each type; later phases add
			// multiples of it as offsets: first charge starts near 0, idle and discharge start at
			// percent, second charge at 2*percent, second idle at 3*percent.
			uint percent = 20;
			string BatterySystemID;

			#region Test Conditions Check
				// Don't bother running the test if there is no AC power
			if(ACPowerOn == false)
			{
				// The AC flag passed in is checked only here; the first charge loop polls
				// GetACPowerStatus again on each pass.
				HandleTestError("CalibrationTest requires AC Power.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_AC_REQUIRED);
				return false;
			}
			
			// CalibrationTest requires Charge Control support from hardware
			if(ChargeControlSupported == ChargeControlSupport.NotSupported)
			{
				// Any ChargeControlSupported value other than NotSupported lets the test go on.
				HandleTestError("Charge Control is not supported, test only available with a single battery.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_MULTICHARGE_REQUIRED);
				return false;
			}
			
			// Get system id for battery calibration type identification logic
			BatterySystemID = GetSystemID();

			// PERSEUS
			if(isPerseusCPC(BatterySystemID))
			{
				// When isPerseusCPC accepts the system id, battery indexes 1 and 2 are refused, so
				// only other indexes can be calibrated on such systems.
				if((SelectedBatteryIndex == 1)||(SelectedBatteryIndex == 2))
				{
					HandleTestError("Calibration test is not supported on current battery.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_NOT_SUPPORTED);
					return false;
				}
			}
			#endregion

			//------------------------------
			SetBatteryChargeState( (byte)0, ChargeControl.Normal );
			// Indexes 0, 1 and 99 are always set to Normal; index 2 only when SystemBatterySupport
			// is above 2. This starts every phase from a known charge state.
			SetBatteryChargeState( (byte)1, ChargeControl.Normal );
			if(SystemBatterySupport > 2)
				SetBatteryChargeState( (byte)2, ChargeControl.Normal );
			SetBatteryChargeState( (byte)99, ChargeControl.Normal );
			// Refreshes the shared arrays so the Present flag checked next reflects the current
			// hardware state.
			GetBatteryTestData( SelectedBatteryIndex, BatteryXmlData, BatteryData, BatteryInfo );

			// BatteryData is indexed directly by SelectedBatteryIndex, so the index must be within
			// the array bounds.
			if(!BatteryData[SelectedBatteryIndex].Present)
			{
				HandleTestError("Battery Specified for Calibration Test is not Present.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_INVALID_BATTERY_INDEX);
				return false;
			}

			Boolean SkipDischarge = false;	
			Boolean SkipChargeToFull = false; 
			Boolean SkipSecondCharge = false;

			// The type is stored in BatteryData so the later checks against types 1 and 3 read the
			// same value the switch used.
			BatteryData[SelectedBatteryIndex].CalibrationType = SysDiagsBatteryGetCalibrationType(BatteryData[SelectedBatteryIndex].Manufacturer, BatterySystemID);
			switch(BatteryData[SelectedBatteryIndex].CalibrationType)
			{
				// Type 1 runs the first charge and the discharge only, because it sets none of the
				// skip flags and fails neither later type check.
				case 1:
					percent = 50;
					if (CDM_Mode) CDM_LogString("Battery Calibration Type ： 1.");
					else DebugPrint("Battery Calibration Type ： 1.");
					WriteDebugLogs("Battery Calibration Type ： 1.");
					break;
				case 2:
					// The discharge block below is gated on type 3, not on this flag, so type 2
					// still discharges; the flag only opens the second-charge block further down.
					SkipDischarge = true; //skip discharge state
					percent = 30;
					if (CDM_Mode) CDM_LogString("Battery Calibration Type ： 2.");
					else DebugPrint("Battery Calibration Type ： 2.");
					WriteDebugLogs("Battery Calibration Type ： 2.");
					break;
				case 3:
					// Type 3 takes the idle branch right after the first charge and never
					// discharges or charges a second time.
					SkipChargeToFull = true; //skip 1st charge state
					percent = 50;
					if (CDM_Mode) CDM_LogString("Battery Calibration Type ： 3.");
					else DebugPrint("Battery Calibration Type ： 3.");
					WriteDebugLogs("Battery Calibration Type ： 3.");
					break;
				case 4:
					// Type 4 runs discharge, a second charge and then the 2.5-hour idle, using the
					// smallest band of 25 so that four bands fit within 100.
					SkipSecondCharge = true;
					percent = 25;
					if (CDM_Mode) CDM_LogString("Battery Calibration Type ： 4.");
					else DebugPrint("Battery Calibration Type ： 4.");
					WriteDebugLogs("Battery Calibration Type ： 4.");
					break;
				default:
					// An unknown type keeps its own value in CalibrationType, which is neither 1
					// nor 3, so it follows exactly the type 4 path.
					SkipSecondCharge = true;
					percent = 25;
					if (CDM_Mode) CDM_LogString("Unknown Type Treated as Type 4.");
					else DebugPrint("Unknown Type Treated as Type 4.");
					WriteDebugLogs("Unknown Type Treated as Type 4.");
					break;
			}
			
			#region Charge battery to Full - just in case
			if (CDM_Mode)
			{
				CDM_LogString("Calibration: Charging Battery[" + SelectedBatteryIndex.ToString() + "] to Full.");
				// Progress starts at 1 in CDM mode before any charging.
				HpdiaInfo = (uint)1;
				CDM_UpdatePercentage(HpdiaInfo);
			}
			else DebugPrint("Calibration: Charging Battery[" + SelectedBatteryIndex.ToString() + "] to Full.");
			WriteDebugLogs("Calibration: Charging Battery[" + SelectedBatteryIndex.ToString() + "] to Full.");

			GetBatteryTestData( SelectedBatteryIndex, BatteryXmlData, BatteryData, BatteryInfo );
			// If capacity already reaches CalibrationTest_FullChargeValue, the whole first charge
			// phase is skipped.
			CurrentCapacity = GetBatteryCapacity( SelectedBatteryIndex, BatteryData, BatteryInfo );
			
			if ( CurrentCapacity < this.CalibrationTest_FullChargeValue )
			{
				enReturnCode result;

				// Set battery to forced charge mode
				result = SetBatteryChargeState(SelectedBatteryIndex, ChargeControl.ForcedCharge);
				if(result != enReturnCode.ReturnCode_SUCCESS)
				{
					HandleTestError("Failed Setting Battery to Forced Charge.", BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_FORCED_CHARGE_FAILURE);
					goto Calibration_TestError;
				}
				
				// Wait until the Battery Capacity] has reached [Calibration_FullChargeValue]
				StartingCapacity = CurrentCapacity;
				// tStart and StartingCapacity together drive the stall timeout inside the loop.
				tStart = DateTime.Now;

				if (CDM_Mode) CDM_LogString("Calibration Test: Charging Battery to UpperChargeValue.");
				else DebugPrint("Calibration Test: Charging Battery to UpperChargeValue.");
				WriteDebugLogs("Calibration Test: Charging Battery to UpperChargeValue.");
		
				// The loop ends when capacity reaches the full value or when a jump to the error
				// exit happens. It has no Escape check, and each pass sleeps 30 seconds.
				while(CurrentCapacity < this.CalibrationTest_FullChargeValue)
				{
					TimeSpan ChargeTimeout;
					Object BatteryXmlDataObject;
					uint batteryInfoResult;

					if(CheckBatteryAlarms(SelectedBatteryIndex, BatteryData, BatteryInfo) == false)
					{
						HandleTestError("Battery Alarm Detected. Ending Test.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_BATTERY_ALARM);
						goto Calibration_TestError;
					}

					Thread.Sleep(30*1000);

					// Reload Battery XmlData
					batteryInfoResult = GetBatteryInfo( SelectedBatteryIndex, out BatteryXmlDataObject );
					// A result of 0 means fresh XML is available. Any other code is kept in
					// TestResult, and capacity is then read again from the previously parsed data.
					if(batteryInfoResult == 0)
					{
						BatteryXmlData[SelectedBatteryIndex] = new XmlDocument();

						// The out object is cast to string, so GetBatteryInfo must return XML text
						// here.
						strBatteryXmlData = (string)BatteryXmlDataObject;
						BatteryXmlData[SelectedBatteryIndex].LoadXml(strBatteryXmlData);

						// Parse XmlData
						ParseBatteryData(
							SelectedBatteryIndex, 
							BatteryXmlData, 
							BatteryData, 
							BatteryInfo
							);
					} 
					else
					{
						BatteryData[SelectedBatteryIndex].TestResult = batteryInfoResult;
					}
						
					CurrentCapacity = GetBatteryCapacity( SelectedBatteryIndex, BatteryData, BatteryInfo );

					// Example: with percent 25, capacity 40 and ChargeTest_UpperChargeLevel 100,
					// progress is 40*25/100 = 10. Integer division drops the remainder.
					HpdiaInfo = CurrentCapacity * percent / this.ChargeTest_UpperChargeLevel;
					if (CDM_Mode) CDM_UpdatePercentage(HpdiaInfo);
					else DebugPrint("Update Percentage : " + HpdiaInfo.ToString());
					WriteDebugLogs("Update Percentage : " + HpdiaInfo.ToString());

					// The timeout counts from tStart and fires only while capacity still equals
					// the starting reading. Once capacity has moved, this check no longer ends the
					// loop.
					if(CurrentCapacity == StartingCapacity)
					{
						DateTime tNow;
						tNow = DateTime.Now;
						ChargeTimeout = tNow - tStart;
						if(ChargeTimeout.TotalSeconds > this.CalibrationTest_ChargeTimeout)
						{
							if (CurrentCapacity == StartingCapacity) 
							{
								HandleTestError("Battery Calibration Charge Timeout.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_CHARGE_TIMEOUT);
								goto Calibration_TestError;
							}
						}
					}

					// Losing AC during the forced charge ends the test through the error exit.
					ACPowerOn = GetACPowerStatus();
					if(ACPowerOn == false)
					{
						HandleTestError("Battery Calibration No AC Adapter",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_AC_REQUIRED);
						goto Calibration_TestError;
					}
				}
			}
			#endregion
			
			//If in 2.5hr idle state / charge and ignite on
			if(SkipChargeToFull)
			{
				UInt32 seconds;
				ConsoleKeyInfo cki;
				enReturnCode result;
		
				//Debug printout
				if (CDM_Mode) CDM_LogString("Calibration: Setting Battery Idle for 2.5 Hours.");
				else DebugPrint("Calibration: Setting Battery Idle for 2.5 Hours.");
				WriteDebugLogs("Calibration: Setting Battery Idle for 2.5 Hours.");			
				// The capacity read here is not used by the idle loop, which counts time only.
				GetBatteryTestData( SelectedBatteryIndex, BatteryXmlData, BatteryData, BatteryInfo );
				CurrentCapacity = GetBatteryCapacity( SelectedBatteryIndex, BatteryData, BatteryInfo );

				//Normal Operation
				result = SetBatteryChargeState(SelectedBatteryIndex, ChargeControl.Normal);
				if(result != enReturnCode.ReturnCode_SUCCESS)
				{
					HandleTestError("Failed Setting Battery to Normal Operation.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_NORMAL_OPERATION_FAILURE);
					goto Calibration_TestError;
				}
				
				//Idle
				result = SetBatteryChargeState(SelectedBatteryIndex, ChargeControl.IdleState);
				// Only the result of this call on target 99 is checked before moving on to the
				// next step.
				result = SetBatteryChargeState((byte)99, ChargeControl.Normal);
				if(result != enReturnCode.ReturnCode_SUCCESS)
				{
					HandleTestError("Failed Setting AC to Normal Operation.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_AC_NORMAL_FAILURE);
					goto Calibration_TestError;
				}

				//Disable AC Charge
				result = SetBatteryChargeState((byte)99, ChargeControl.ForcedDischarge);
				if(result != enReturnCode.ReturnCode_SUCCESS)
				{
					HandleTestError("Failed Setting AC to Disabled Charge Operation.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_AC_DISABLE_FAILURE);
					goto Calibration_TestError;
				}

				if (CDM_Mode) CDM_LogString("Calibration: Start Battery Idle.");
				else DebugPrint("Calibration: Start Battery Idle.");
				WriteDebugLogs("Calibration: Start Battery Idle.");

				// 900 steps of 10 seconds = 2.5 hours
				for(seconds=0;seconds < 900;seconds++)
				{
					// Progress is updated every tenth pass. Example with percent 50: at seconds
					// 450 it is 50 + 450*50/900 = 75, and it peaks at 50 + 899*50/900 = 99.
					if((seconds%10)==0)
					{
						HpdiaInfo = percent + seconds * percent / 900;
						if (CDM_Mode) CDM_UpdatePercentage(HpdiaInfo);
						else DebugPrint("Update Percentage : " + HpdiaInfo.ToString());
						WriteDebugLogs("Update Percentage : " + HpdiaInfo.ToString());
					}

					if(Console.KeyAvailable)
					{
						cki = Console.ReadKey(true);
						if(cki.Key == ConsoleKey.Escape)
							goto Calibration_TestEscape;
					}
					else
						Thread.Sleep( 10 * 1000);
				}
			}
			//If not in 2.5hr idle state / charge and ignite on
			else
			{
				if (CDM_Mode) CDM_LogString("Calibration: Starting Discharge of Battery - " + SelectedBatteryIndex.ToString());
				else DebugPrint("Calibration: Starting Discharge of Battery - " + SelectedBatteryIndex.ToString());
				WriteDebugLogs("Calibration: Starting Discharge of Battery - " + SelectedBatteryIndex.ToString());
				
				#region Skip Discharge Stage
				// Every type except 3 reaches this discharge, including type 2.
				if(BatteryData[SelectedBatteryIndex].CalibrationType != 3)
				{
					if (CDM_Mode) CDM_LogString("ChargeTest - Discharge State.");
					else DebugPrint("ChargeTest - Discharge State.");
					WriteDebugLogs("ChargeTest - Discharge State.");
					
					GetBatteryTestData( SelectedBatteryIndex, BatteryXmlData, BatteryData, BatteryInfo );
					CurrentCapacity = GetBatteryCapacity( SelectedBatteryIndex, BatteryData, BatteryInfo );

					// Set battery to forced discharge mode
					{
						enReturnCode result;
						result = SetBatteryChargeState(SelectedBatteryIndex, ChargeControl.ForcedDischarge);
						if(result != enReturnCode.ReturnCode_SUCCESS)
						{
							HandleTestError("Failed Setting Battery to Forced Discharge.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_FORCED_DISCHARGE_FAILURE);
							goto Calibration_TestError;
						}
					}
					
					// Wait until the Battery Capacity falls to [Calibration_LowerChargeLevel] 
					if (CDM_Mode) CDM_LogString("Discharge State: Discharging Battery to LowerChargeLevel.");
					else DebugPrint("Discharge State: Discharging Battery to LowerChargeLevel.");
					WriteDebugLogs("Discharge State: Discharging Battery to LowerChargeLevel.");
					
					// The loop ends when capacity falls to CalibrationTest_LowerChargeLevel or
					// below, when an alarm fires, or when Escape is pressed. There is no timeout
					// or AC check in this loop.
					while(CurrentCapacity > this.CalibrationTest_LowerChargeLevel)
					{
						ConsoleKeyInfo cki;
						
						if(CheckBatteryAlarms(SelectedBatteryIndex, BatteryData, BatteryInfo) == false)
						{
							HandleTestError("Battery Alarm Detected. Ending Test.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_BATTERY_ALARM);
							goto Calibration_TestError;
						}
						
						// A key press skips that pass's 30-second sleep, and a non-Escape key is
						// simply discarded.
						if(Console.KeyAvailable)
						{
							cki = Console.ReadKey(true);
							if(cki.Key == ConsoleKey.Escape)
								goto Calibration_TestEscape;
						}
						else
							Thread.Sleep(30*1000);

						// Reload Battery XmlData 
						{
							Object BatteryXmlDataObject;
							uint result;
							result = GetBatteryInfo( SelectedBatteryIndex, out BatteryXmlDataObject );
							if(result == 0)
							{
								BatteryXmlData[SelectedBatteryIndex] = new XmlDocument();

								strBatteryXmlData = (string)BatteryXmlDataObject;
								BatteryXmlData[SelectedBatteryIndex].LoadXml(strBatteryXmlData);

								// Parse XmlData
								ParseBatteryData(
									SelectedBatteryIndex, 
									BatteryXmlData, 
									BatteryData, 
									BatteryInfo
									);
							}
							else {
								BatteryData[SelectedBatteryIndex].TestResult = result;
							}
						}
						CurrentCapacity = GetBatteryCapacity( SelectedBatteryIndex, BatteryData, BatteryInfo );
						// Example: with percent 25 and capacity 60, progress is 25 + 40*25/100 =
						// 35. The arithmetic is unsigned, so it assumes capacity is at most 100.
						HpdiaInfo = percent + (100 - CurrentCapacity) * percent / 100;
						if (CDM_Mode) CDM_UpdatePercentage(HpdiaInfo);
						else DebugPrint("Update Percentage : " + HpdiaInfo.ToString());
						WriteDebugLogs("Update Percentage : " + HpdiaInfo.ToString());
					}

					// Set battery to forced charge mode
					{
						enReturnCode result;
						// Forced charge is set right after discharge for every type that
						// discharged. For type 1 it stays in effect until the final reset to
						// Normal.
						result = SetBatteryChargeState(SelectedBatteryIndex, ChargeControl.ForcedCharge);
						if(result != enReturnCode.ReturnCode_SUCCESS)
						{
							HandleTestError("Failed Setting Battery to Charge.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_FORCED_CHARGE_FAILURE);
							goto Calibration_TestError;
						}
					}
					
					// Set Percentage of discharge
					if (CDM_Mode)
					{
						CurrentCapacity = GetBatteryCapacity(SelectedBatteryIndex, BatteryData, BatteryInfo);
						
						// In CDM mode progress jumps to a fixed 60 after discharge, whatever the
						// band width.
						HpdiaInfo = 60;
						CDM_UpdatePercentage(HpdiaInfo);
					}
				}
				#endregion

				if (SkipDischarge || SkipSecondCharge)
				{
					#region（type across 2 LearningTest State）
					// Types 2, 4 and unknown types reach this wait for a second full charge.
					if (BatteryData[SelectedBatteryIndex].CalibrationType != 1 && BatteryData[SelectedBatteryIndex].CalibrationType != 3)
					{
						if (CDM_Mode) CDM_LogString("Calibration: Waiting for Charge to complete");
						else DebugPrint("Calibration: Waiting for Charge to complete");
						WriteDebugLogs("Calibration: Waiting for Charge to complete");
						
						GetBatteryTestData( SelectedBatteryIndex, BatteryXmlData, BatteryData, BatteryInfo );
						CurrentCapacity = GetBatteryCapacity( SelectedBatteryIndex, BatteryData, BatteryInfo );
						// Set battery to forced charge mode
						{
							enReturnCode result;
							result = SetBatteryChargeState(SelectedBatteryIndex, ChargeControl.ForcedCharge);
							if(result != enReturnCode.ReturnCode_SUCCESS)
							{
								HandleTestError("Failed Setting Battery to Forced Charge.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_FORCED_CHARGE_FAILURE);
								goto Calibration_TestError;
							}
						}
						
						// Wait until the Battery Capacity] has reached [Calibration_FullChargeValue]
						StartingCapacity = CurrentCapacity;
						tStart = DateTime.Now;

						if (CDM_Mode) CDM_LogString("Calibration Test: Charging Battery to UpperChargeValue.");
						else DebugPrint("Calibration Test: Charging Battery to UpperChargeValue.");
						WriteDebugLogs("Calibration Test: Charging Battery to UpperChargeValue.");
						
						// Unlike the first charge loop, this loop honours Escape, and it does not
						// poll AC status.
						while(CurrentCapacity < this.CalibrationTest_FullChargeValue)
						{
							TimeSpan ChargeTimeout;
							Object BatteryXmlDataObject;
							uint result;
							ConsoleKeyInfo cki;
							
							if(CheckBatteryAlarms(SelectedBatteryIndex, BatteryData, BatteryInfo) == false)
							{
								HandleTestError("Battery Alarm Detected. Ending Test.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_BATTERY_ALARM);
								goto Calibration_TestError;
							}

							if(Console.KeyAvailable)
							{
								cki = Console.ReadKey(true);
								if(cki.Key == ConsoleKey.Escape)
									goto Calibration_TestEscape;
							}
							else
								Thread.Sleep(30*1000);
							
							// Reload Battery XmlData
							result = GetBatteryInfo( SelectedBatteryIndex, out BatteryXmlDataObject );
							if(result == 0)
							{
								BatteryXmlData[SelectedBatteryIndex] = new XmlDocument();

								strBatteryXmlData = (string)BatteryXmlDataObject;
								BatteryXmlData[SelectedBatteryIndex].LoadXml(strBatteryXmlData);

								// Parse XmlData
								ParseBatteryData(
									SelectedBatteryIndex, 
									BatteryXmlData, 
									BatteryData, 
									BatteryInfo
									);
							}
							else 
								BatteryData[SelectedBatteryIndex].TestResult = result;
							CurrentCapacity = GetBatteryCapacity( SelectedBatteryIndex, BatteryData, BatteryInfo );

							// Example: with percent 25, capacity 50 and a full value of 100,
							// progress is 50 + 50*25/100 = 62.
							HpdiaInfo = percent * 2 + CurrentCapacity * percent / CalibrationTest_FullChargeValue;
							if (CDM_Mode) CDM_UpdatePercentage(HpdiaInfo);
							else DebugPrint("Update Percentage : " + HpdiaInfo.ToString());
							WriteDebugLogs("Update Percentage : " + HpdiaInfo.ToString());
							
							if(CurrentCapacity == StartingCapacity)
							{
								DateTime tNow;
								tNow = DateTime.Now;
								ChargeTimeout = tNow - tStart;
								// Same rule as the first charge: the timeout fires only if
								// capacity has not moved from its starting value.
								if(ChargeTimeout.TotalSeconds > this.CalibrationTest_ChargeTimeout && CurrentCapacity == StartingCapacity )
								{
									HandleTestError("Battery Charge Timeout.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_CHARGE_TIMEOUT);
									goto Calibration_TestError;
								}
							}
						}
					}
					#endregion

					if (CDM_Mode) CDM_LogString("Calibration: Battery Charge Completed.");
					else DebugPrint("Calibration: Battery Charge Completed.");
					WriteDebugLogs("Calibration: Battery Charge Completed.");
					
					#region 2.5hr ignite off state
					//If in 2.5hr Ignite off state / charge and ignite off
					if(SkipSecondCharge)
					{
						UInt32 seconds;
						ConsoleKeyInfo cki;
						enReturnCode result;
				
						//Debug printout
						if (CDM_Mode) CDM_LogString("Calibration: Setting Battery Idle for 2.5 Hours.");
						else DebugPrint("Calibration: Setting Battery Idle for 2.5 Hours.");
						WriteDebugLogs("Calibration: Setting Battery Idle for 2.5 Hours.");			
						GetBatteryTestData( SelectedBatteryIndex, BatteryXmlData, BatteryData, BatteryInfo );
						CurrentCapacity = GetBatteryCapacity( SelectedBatteryIndex, BatteryData, BatteryInfo );

						//Normal Operation
						result = SetBatteryChargeState(SelectedBatteryIndex, ChargeControl.Normal);
						if(result != enReturnCode.ReturnCode_SUCCESS)
						{
							HandleTestError("Failed Setting Battery to Normal Operation.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_NORMAL_OPERATION_FAILURE);
							goto Calibration_TestError;
						}
				
						//Idle
						result = SetBatteryChargeState(SelectedBatteryIndex, ChargeControl.IdleState);
						result = SetBatteryChargeState((byte)99, ChargeControl.Normal);
						if(result != enReturnCode.ReturnCode_SUCCESS)
						{
							HandleTestError("Failed Setting AC to Normal Operation.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_AC_NORMAL_FAILURE);
							goto Calibration_TestError;
						}

						//Disable AC Charge
						result = SetBatteryChargeState((byte)99, ChargeControl.ForcedDischarge);
						if(result != enReturnCode.ReturnCode_SUCCESS)
						{
							HandleTestError("Failed Setting AC to Disabled Charge Operation.",BatteryTestErrorCodes.ERROR_CALIBRATIONTEST_AC_DISABLE_FAILURE);
							goto Calibration_TestError;
						}

						// 900 steps of 10 seconds = 2.5 hours
						for(seconds = 0; seconds < 900; seconds ++)
						{
							if(Console.KeyAvailable)
							{
								cki = Console.ReadKey(true);
								if(cki.Key == ConsoleKey.Escape)
									goto Calibration_TestEscape;
							}
							else
								Thread.Sleep( 10 * 1000);
				
							// Example: with percent 25, progress runs from 75 at seconds 0 up to
							// 75 + 899*25/900 = 99.
							HpdiaInfo = percent * 3 + seconds * percent / 900;
							if (CDM_Mode) CDM_UpdatePercentage(HpdiaInfo);
							else DebugPrint("Update Percentage : " + HpdiaInfo.ToString());
							WriteDebugLogs("Update Percentage : " + HpdiaInfo.ToString());
						}
					}
					#endregion
				}
			}

			// Normal completion falls through into the Escape exit, so both share the same
			// restore-and-succeed path.
			if (CDM_Mode) CDM_LogString("Calibration: Battery" + SelectedBatteryIndex.ToString() + "Calibration Completed");
			else DebugPrint("Calibration: Battery" + SelectedBatteryIndex.ToString() + "Calibration Completed");
			WriteDebugLogs("Calibration: Battery" + SelectedBatteryIndex.ToString() + "Calibration Completed");
			
		Calibration_TestEscape:
			if (CDM_Mode)
			{
				// In CDM mode progress is forced to 100 on both completion and Escape.
				HpdiaInfo = 100;
				CDM_UpdatePercentage(HpdiaInfo);
			}
			// Returning the battery and target 99 to Normal undoes any forced charge, forced
			// discharge or idle state left by the phases above. The return values of these calls
			// are ignored.
			SetBatteryChargeState((byte)SelectedBatteryIndex, ChargeControl.Normal);
			SetBatteryChargeState((byte)99,					  ChargeControl.Normal);
			// Escape also reports success, so a caller cannot tell an aborted run from a finished
			// one by this value alone.
			return true;
			
		// Every failure path jumps here. HandleTestError has already been called with the specific
		// code, and only the state restore and the generic log happen here.
		Calibration_TestError:
			SetBatteryChargeState((byte)SelectedBatteryIndex, ChargeControl.Normal);
			SetBatteryChargeState((byte)99,					  ChargeControl.Normal);
			if (CDM_Mode) CDM_LogString("Calibration Test Failed.");
			else DebugPrint("Calibration Test Failed.");
			WriteDebugLogs("Calibration Test Failed.");
			// false means that either a precondition or a phase failed.
			return false;
		}

		#endregion Learning Tests
	}
}
