/*
 * Flattens a BatteryInfo.BatteryDetails into display strings plus a calibrate status, with
 * optional message keys.
 */
using System;

namespace WelroLia
{
    public class BatteryInfoArgs
    {
        public string InstanceName { get; set; }
        public CalibrateStatus CalibrateStatus { get; set; }  

        public string LogicState { get; set; }
        public string ChargeState { get; set; }
        public string Index { get; set; }
        public string SerialNumber { get; set; }
        public string[] MessageKeys { get; set; }

        public BatteryInfoArgs(BatteryInfo.BatteryDetails details, string[] batteryStrings = null)
        {
            InstanceName = details.InstanceName();
            CalibrateStatus = details.MustCalibrate();
            LogicState = details.LogicStateResultString;
            ChargeState = details.ChargeStateResultString;
            // Shifts DeviceInstance to one-based text, so DeviceInstance 0 gives Index "1".
            Index = $"{details.DeviceInstance + 1}";
            SerialNumber = details.SerialNumber;
            // Stays null when no batteryStrings are passed.
            MessageKeys = batteryStrings;
        }
    }
}
