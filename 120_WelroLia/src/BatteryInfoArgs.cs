/*
 * Turns one BatteryDetails into display fields: the logic and charge results, a one-based index,
 * the serial number, and message keys telling the user what to do before retesting.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WelroLia
{
	public class BatteryInfoArgs
	{
		public string LogicState { get; set; }

		public string ChargeState { get; set; }

		public string Index { get; set; }

		public string SerialNumber { get; set; }

		public string BatteryStatus { get; set; }

		public string[] MessageKeys { get; set; }

		string[] GetMessageKeys(BatteryInfo.BatteryDetails details)
		{
			// Device Id 1:Primary, 2:Secondary, 3:Third
			var msgByIndex = new Dictionary<int, string>
				{
					{0, "Unplug_primary"},
					{1, "Unplug_secondary"},
					{2, "Unplug_third"}
				};

			var keyList = new List<string>();

			//Primary battery full charge capacity is Zero, when Secondary connected
			var batteryCapacity = GetValueAsInt(details.FullChargeCapacity);
			if (batteryCapacity == 0)
			{
				return keyList.ToArray();
			}

			// Integer percent: 4600 of 5000 gives 92, so a battery on AC power gets its unplug key
			// plus "Retest"; "Retest" can appear twice when both branches below fire.
			var batteryRemaining = (GetValueAsInt(details.RemainingCapacity) * 100)/batteryCapacity;
			bool isAcPower = Convert.ToBoolean(details.ACPowerOn);

			if (batteryRemaining > 90) // User should unplug only if battery is more than 90%
			{
				if (isAcPower)
				{
					// A DeviceInstance above 2 throws KeyNotFoundException here.
					keyList.Add(msgByIndex[(int)details.DeviceInstance]);
					keyList.Add("Retest");
				}
			}

			if (details.BatteryIndividualLogicStateResult == BatteryInfo.BatteryCheckResultEnumerator.OK_NO_AC)
			{
				keyList.Add("CONNECT_AC_ADAPTER");
				keyList.Add("Retest");
			}

			return keyList.ToArray();
		}


		private int GetValueAsInt(string value)
		{
			var re = new Regex(@"\d+");
			var m = re.Match(value);

			if (!m.Success)
			{
				// No digits gives Int32.MinValue; otherwise the first digit run is used, so "5000
				// mWh" gives 5000.
				return Int32.MinValue;
			}

			return Convert.ToInt32(m.Value);
		}

		public BatteryInfoArgs(BatteryInfo.BatteryDetails details)
		{
			LogicState = details.Result.ContainsKey("BatteryIndividualLogicStateResult") ? details.Result["BatteryIndividualLogicStateResult"] : "";
			ChargeState = details.Result.ContainsKey("BatteryIndividualChargeStateResult") ? details.Result["BatteryIndividualChargeStateResult"] : "";
			// DeviceInstance 0 shows as "1".
			Index = (details.DeviceInstance + 1).ToString();
			SerialNumber = details.SerialNumber;
			MessageKeys = GetMessageKeys(details);
		}

	}
}
