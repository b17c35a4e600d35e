/*
 * Turns one battery's details into plain strings, a calibration status and optional message keys,
 * so that a list of them can be sent to the UI as JSON. MessageKeys stays null when no strings are
 * passed. Every value is read from the details once, when the object is built.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Text.Json;
using ToolFrameworkPackage;
using static WelroLia.BatteryCheckWrapperBase;
using System.Runtime.Serialization.Formatters.Binary;
using static WelroLia.BatteryMetaData;

namespace WelroLia
{
    public class BatteryInfoArgs
    {
        public BatteryInfoArgs(WelroLia.BatteryInfo.BatteryDetails details, string[] batteryStrings = null)
        {
            this.InstanceName = details.InstanceName();
            this.CalibrateStatus = details.MustCalibrate();
            this.LogicState = details.LogicStateResultString;
            this.ChargeState = details.ChargeStateResultString;
            // Turns the zero-based device instance into a one-based label. For example,
            // DeviceInstance 0 gives "1".
            this.Index = (details.DeviceInstance + 1).ToString();
            this.SerialNumber = details.SerialNumber;
            this.MessageKeys = batteryStrings;
        }

        public string InstanceName { get; set; }
        public CalibrateStatus CalibrateStatus { get; set; }
        public string LogicState { get; set; }
        public string ChargeState { get; set; }
        public string Index { get; set; }
        public string SerialNumber { get; set; }
        public string[] MessageKeys { get; set; }
    }
}
