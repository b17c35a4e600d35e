using System;
using System.Collections.Generic;
using System.Management;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business;
using IXVEVO.Vision.HW.Cntrl.Battery;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Constants;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Newtonsoft.Json.Linq;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.DataTypes.BatteryTest
{
    /// <summary>
    /// AC power state: whether the adapter is online and which adapter type the BIOS reports.
    /// The overloads without arguments ask the system directly; the others read the values an
    /// IBatteryInformation source already collected.
    /// </summary>
    public static class PowerState
    {
        /// <summary>
        /// True when a battery reports the AC adapter online (MS battery status class, PowerOnline).
        /// </summary>
        public static bool GetACPowerStatus()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher(HPbatteryConstValue.MSBatteryChargeModeNamespace,
                    "SELECT PowerOnline FROM " + HPbatteryConstValue.MSBatteryChargingState))
                {
                    foreach (ManagementBaseObject battery in searcher.Get())
                    {
                        if (battery["PowerOnline"] is bool online && online)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(0, HPbatteryConstValue.GetBatteryDataError + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// True when the first AC power status value the source collected is true.
        /// </summary>
        public static bool GetACPowerStatus(IBatteryInformation batteryInformation)
        {
            JArray status = batteryInformation?.ACPowerStatus;
            if (status == null || status.Count == 0)
            {
                return false;
            }
            return IsTrue(status[0]);
        }

        /// <summary>
        /// Adapter type read from the BIOS (read command eGetDSACAdapterType, four bytes).
        /// </summary>
        public static string GetAcAdapterType()
        {
            try
            {
                uint returnCode = cynotroWMI.executeWithReturnCode(cynotroWMI.Command.Read, (byte)cynotroBIOSCMDSCodes.eGetDSACAdapterType,
                    new List<byte>(), cynotroWMI.ReturnSize.cynotroBIOSInt4, out List<byte> output, HPbatteryConstValue.CGUIIWMIHelper);
                return AdapterTypeFromBuffer(returnCode, output?.ToArray());
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(0, HPbatteryConstValue.GetACAdapterTypeError + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Adapter type from the status code and base64 buffer the source collected.
        /// </summary>
        public static string GetAcAdapterType(IBatteryInformation batteryInformation)
        {
            JObject adapterType = batteryInformation?.ACAdapterType;
            if (adapterType == null)
            {
                return string.Empty;
            }
            uint returnCode = adapterType[HPbatteryConstValue.STATUS_CODE]?.ToObject<uint>() ?? (uint)cynotroBIOSErrors.cynotroBIOSRet_Err;
            string buffer = adapterType[HPbatteryConstValue.BUFFERDATA]?.ToString();
            return AdapterTypeFromBuffer(returnCode, string.IsNullOrEmpty(buffer) ? null : Convert.FromBase64String(buffer));
        }

        /// <summary>
        /// The adapter type is the first byte of a successful read; a failed or empty read gives the
        /// unknown type.
        /// </summary>
        internal static string AdapterTypeFromBuffer(uint returnCode, byte[] buffer)
        {
            if (returnCode != 0 || buffer == null || buffer.Length == 0)
            {
                return BatteryConstants.BATTERY_AC_ADAPTER_TYPE_UNKNOWN;
            }
            return buffer[0].ToString();
        }

        private static bool IsTrue(JToken token)
        {
            if (token is JObject row)
            {
                foreach (var property in row.Properties())
                {
                    return IsTrue(property.Value);
                }
                return false;
            }
            if (token.Type == JTokenType.Boolean)
            {
                return (bool)token;
            }
            if (token.Type == JTokenType.Integer)
            {
                return (long)token != 0;
            }
            return bool.TryParse(token.ToString(), out bool value) && value;
        }
    }

    /// <summary>
    /// Peak shift schedule of the system (an XML document with one element per weekday holding
    /// the begin and end times). The schedule is set by the vendor BIOS tools; the BIOS reports
    /// none through the interfaces this library reads, so no schedule is returned.
    /// </summary>
    public class PeakShift
    {
        public bool GetPeakShift(ref string peakShiftXml)
        {
            peakShiftXml = string.Empty;
            return false;
        }
    }
}
