/*
 * Exposes battery, charger and system identity information for one battery, as strings or JSON,
 * and re-reads the source on every property access. Identity strings come from the SMBIOSDiscovery
 * singleton. Battery and adapter data come from two kinds of source. One is BIOS read commands
 * sent through cynotroWMI, whose raw bytes are Base64 encoded alongside the returned status code.
 * The other is WMI queries through WMILib, which already yield JArray rows. The JSON properties
 * block on private async getters that contain no await, so each getter finishes synchronously
 * before the property returns.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Diagnostics;
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using IXVEVO.Vision.HW.Cntrl.Battery;
using IXVEVO.Vision.Utils.MiscLib;
using IXVEVO.Vision.Utils.Lib;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business
{
    /// <summary>
    /// Implements both battery interfaces from one object and caches nothing, so reading the same
    /// property twice issues two separate BIOS or WMI queries.
    /// </summary>
    public class HPQWMIBattSystemInformation : IBattSystemInformation, IBatteryInformation
    {
        /// <summary>
        /// Battery index for the BIOS battery-data read; only its low byte is sent, as
        /// GetBatteryData shows.
        /// </summary>
        private readonly int nBatteryNumber;

        /// <summary>
        /// Defaults to battery 0 and is stored without any range check.
        /// </summary>
        public HPQWMIBattSystemInformation(int batteryNumber = 0)
        {
            this.nBatteryNumber = batteryNumber;
        }

        /// <summary>
        /// The identity strings pass straight through from SMBIOSDiscovery.Instance, so whatever it
        /// holds, including null, reaches callers unchanged.
        /// </summary>
        public string SystemID => GetSystemID();

        public string BiosVerison => GetBiosVersion();

        public string ProductName => GetProductName();

        public string FamilyID => GetFamilyID();

        /// <summary>
        /// Blocking on .Result is immediate here because the getters never await; an exception
        /// escaping a getter would surface wrapped in an AggregateException rather than as itself.
        /// </summary>
        public JObject BatteryData => GetBatteryData().Result;
        public JObject SmartAdapterStatus => GetSmartAdapterStatus().Result;

        public JObject BatteryChargeControlOverride => GetBatteryChargeControlOverride().Result;
        public JObject BatteryChargeControl => GetBatteryChargeControl().Result;
        public JArray AdaptiveBatteryExtender => GetAdaptiveBatteryExtender().Result;
        public JArray AdaptiveBatteryOptimizerStatus => GetAdaptiveBatteryOptimizerStatus().Result;
        public JArray AdaptiveBatteryOptimizer => GetAdaptiveBatteryOptimizer().Result;

        public JArray BatteryHealthManager => GetBatteryHealthManager().Result;
        public JArray BatteryLowTemp => GetBatteryLowTempChargingMethod().Result;
        public JArray BatteryCareFunction => GetBatteryCareFunction().Result;

        public JArray AdaptiveBatteryExtenderStatus => GetAdaptiveBatteryExtenderStatus().Result;

        public JObject ACAdapterType => GetACAdapterType().Result;

        public JArray ACPowerStatus => GetACPowerStatus().Result;

        public JObject IntelligentChargeStatus => GetIntelligentChargeStatus().Result;

        public JArray BatteryAuthenticationStatus => GetBatteryAuthenticationStatus().Result;

        /// <summary>
        /// Static and independent of nBatteryNumber. The ref arguments keep the caller's values
        /// unless a WMI object is found and its properties parse, so callers should preset sensible
        /// defaults.
        /// </summary>
        public static void DetectBatterySmartChargeByMicrosoft(ref bool chargeStatus, ref int dischargeRate)
        {
            try
            {
                // The searcher is built from the query constant and then given an explicit scope,
                // so the query runs in that namespace instead of the searcher's default one.
                var wmiSearcher = new ManagementObjectSearcher(HPbatteryConstValue.MSBatteryChargeModeQueryScope);
                wmiSearcher.Scope = new ManagementScope(HPbatteryConstValue.MSBatteryChargeModeNamespace);
                ManagementObjectCollection retCol = wmiSearcher.Get();
                // If several objects are returned, each iteration overwrites the ref values, so
                // the last object wins; if none are returned, both stay untouched.
                foreach (ManagementObject m in retCol)
                {
                    String chargingState = m.GetPropertyValue(HPbatteryConstValue.MSBatteryChargingState).ToString();
                    String dischargeRateRead = m.GetPropertyValue(HPbatteryConstValue.MSBatteryDischargeRate).ToString();
                    // chargeStatus is assigned before the discharge rate is parsed. If int.Parse
                    // then throws, the catch leaves the new chargeStatus paired with the old
                    // dischargeRate. Convert.ToBoolean accepts only "True" or "False", ignoring
                    // case.
                    chargeStatus = Convert.ToBoolean(chargingState);
                    dischargeRate = int.Parse(dischargeRateRead);
                }
            }
            catch (Exception)
            {
            }
        }
        #region SystemInformation
        private string GetSystemID()
        {
            return SMBIOSDiscovery.Instance.Product;
        }
        private string GetBiosVersion()
        {
            return SMBIOSDiscovery.Instance.Bios.BiosVersion;
        }

        private string GetProductName()
        {
            return SMBIOSDiscovery.Instance.ProductName;
        }
        private string GetFamilyID()
        {
            return SMBIOSDiscovery.Instance.ComputerFamily;
        }

        private async Task<JObject> GetBatteryData()
        {
            // The single input byte is the battery index masked to eight bits, so battery 1 sends
            // 0x01 and battery 257 also sends 0x01.
            List<byte> inBuf = new List<byte>() { (byte)(nBatteryNumber & 0xFF) };
            List<byte> outList = null;
            // Preset to the error code so that, when the call throws, the JSON still reports
            // failure rather than zero.
            uint returnCode = (uint)cynotroBIOSErrors.cynotroBIOSRet_Err;

            byte bLocation = (byte)cynotroBIOSCMDSCodes.ePWRCmdBatteryDataStruct;

            try
            {
                // Requests the cynotroBIOSInt128 return size, whereas every other BIOS read in
                // this class requests cynotroBIOSInt4.
                returnCode = cynotroWMI.executeWithReturnCode(cynotroWMI.Command.Read, bLocation, inBuf,
                    cynotroWMI.ReturnSize.cynotroBIOSInt128, out outList, HPbatteryConstValue.CGUIIWMIHelper);
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)HPSharedEnums.eActivityStatusId.CGUII, HPbatteryConstValue.GetBatteryDataError + e.Message);
            }

            // A null buffer becomes an empty string, so consumers must check for empty before
            // decoding. Bytes 01 02 03, for example, encode as "AQID".
            string bufferData = outList != null ? Convert.ToBase64String(outList.ToArray()) : string.Empty;

            return new JObject() { [HPbatteryConstValue.STATUS_CODE] = returnCode, [HPbatteryConstValue.BUFFERDATA] = bufferData };
        }

        /// <summary>
        /// Unlike the other BIOS reads, this uses executeCommand, which gives no status code, so
        /// the JSON carries only the buffer. A failure shows up only as an empty string.
        /// </summary>
        private async Task<JObject> GetSmartAdapterStatus()
        {
            List<byte> outList = null;
            byte bLocation = (byte)cynotroBIOSCMDSCodes.eAdvGetDSBatterySmartAdapterStatus;
            List<byte> inBuf = new List<byte>();

            try
            {
                outList = cynotroWMI.executeCommand(cynotroWMI.Command.Read, bLocation, inBuf,
                    cynotroWMI.ReturnSize.cynotroBIOSInt4, HPbatteryConstValue.CGUIIWMIHelper);
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)HPSharedEnums.eActivityStatusId.CGUII, HPbatteryConstValue.GetSmartAdapterStatusError + e.Message);
            }

            string bufferData = outList != null ? Convert.ToBase64String(outList.ToArray()) : string.Empty;

            return new JObject() { [HPbatteryConstValue.BUFFERDATA] = bufferData };
        }

        /// <summary>
        /// Same read pattern as GetBatteryData, but with an empty input buffer and the four-byte
        /// return size; only the command code differs from GetBatteryChargeControl.
        /// </summary>
        private async Task<JObject> GetBatteryChargeControlOverride()
        {
            List<byte> inBuf = new List<byte>();
            List<byte> outList = null;
            uint returnCode = (uint)cynotroBIOSErrors.cynotroBIOSRet_Err;

            byte bLocation = (byte)cynotroBIOSCMDSCodes.eAdvGetDSBatteryChargeControlOverride;

            try
            {
                returnCode = cynotroWMI.executeWithReturnCode(cynotroWMI.Command.Read, bLocation, inBuf,
                    cynotroWMI.ReturnSize.cynotroBIOSInt4, out outList, HPbatteryConstValue.CGUIIWMIHelper);
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)HPSharedEnums.eActivityStatusId.CGUII, HPbatteryConstValue.GetBatteryDataError + e.Message);
            }

            string bufferData = outList != null ? Convert.ToBase64String(outList.ToArray()) : string.Empty;

            return new JObject() { [HPbatteryConstValue.STATUS_CODE] = returnCode, [HPbatteryConstValue.BUFFERDATA] = bufferData };
        }

        private async Task<JObject> GetBatteryChargeControl()
        {
            List<byte> inBuf = new List<byte>();
            List<byte> outList = null;
            uint returnCode = (uint)cynotroBIOSErrors.cynotroBIOSRet_Err;

            byte bLocation = (byte)cynotroBIOSCMDSCodes.eAlwBatChargeControl;

            try
            {
                returnCode = cynotroWMI.executeWithReturnCode(cynotroWMI.Command.Read, bLocation, inBuf,
                    cynotroWMI.ReturnSize.cynotroBIOSInt4, out outList, HPbatteryConstValue.CGUIIWMIHelper);
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)HPSharedEnums.eActivityStatusId.CGUII, HPbatteryConstValue.GetBatteryDataError + e.Message);
            }

            string bufferData = outList != null ? Convert.ToBase64String(outList.ToArray()) : string.Empty;

            return new JObject() { [HPbatteryConstValue.STATUS_CODE] = returnCode, [HPbatteryConstValue.BUFFERDATA] = bufferData };
        }

        /// <summary>
        /// Each of these WMI getters queries the same namespace and class with a different query
        /// constant, returning whatever rows WMILib yields. Unlike the BIOS reads, none of them
        /// catches exceptions.
        /// </summary>
        private async Task<JArray> GetAdaptiveBatteryExtender()
        {
            var data = new JArray();
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfo, HPbatteryConstValue.AdaptiveBatteryExtenderQuery, HPbatteryConstValue.SMARTADAPTER_BIOS_COMPUTENAME);
            return data;
        }

        private async Task<JArray> GetAdaptiveBatteryOptimizerStatus()
        {
            var data = new JArray();
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfo, HPbatteryConstValue.AdaptiveBatteryOptimizerStatusQuery, HPbatteryConstValue.SMARTADAPTER_BIOS_COMPUTENAME);
            return data;
        }
        private async Task<JArray> GetAdaptiveBatteryOptimizer()
        {
            var data = new JArray();
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfo, HPbatteryConstValue.AdaptiveBatteryOptimizerQuery, HPbatteryConstValue.SMARTADAPTER_BIOS_COMPUTENAME);
            return data;
        }

        private async Task<JArray> GetBatteryHealthManager()
        {
            var data = new JArray();
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfo, HPbatteryConstValue.BatteryHealthManagerQuery, HPbatteryConstValue.SMARTADAPTER_BIOS_COMPUTENAME);
            return data;
        }

        private async Task<JArray> GetBatteryLowTempChargingMethod()
        {
            var data = new JArray();
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfo, HPbatteryConstValue.BatteryLowTempQuery, HPbatteryConstValue.SMARTADAPTER_BIOS_COMPUTENAME);
            return data;
        }

        private async Task<JArray> GetBatteryCareFunction()
        {
            var data = new JArray();
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfo, HPbatteryConstValue.BatteryCareFunctionQuery, HPbatteryConstValue.SMARTADAPTER_BIOS_COMPUTENAME);
            return data;
        }

        private async Task<JArray> GetAdaptiveBatteryExtenderStatus()
        {
            var data = new JArray();
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfo, HPbatteryConstValue.AdaptiveBatteryExtenderStatusQuery, HPbatteryConstValue.SMARTADAPTER_BIOS_COMPUTENAME);
            return data;
        }


        /// <summary>
        /// Same error-preset and Base64 pattern as the other four-byte BIOS reads, with its own
        /// command code and its own log message.
        /// </summary>
        private async Task<JObject> GetACAdapterType()
        {
            List<byte> inBuf = new List<byte>();
            List<byte> outList = null;
            uint returnCode = (uint)cynotroBIOSErrors.cynotroBIOSRet_Err;

            byte bLocation = (byte)cynotroBIOSCMDSCodes.eGetDSACAdapterType;

            try
            {
                returnCode = cynotroWMI.executeWithReturnCode(cynotroWMI.Command.Read, bLocation, inBuf,
                    cynotroWMI.ReturnSize.cynotroBIOSInt4, out outList, HPbatteryConstValue.CGUIIWMIHelper);
            }
            catch (Exception e)
            {
                CDXCmnData.GetInstance().LogOut.Error((int)HPSharedEnums.eActivityStatusId.CGUII, HPbatteryConstValue.GetACAdapterTypeError + e.Message);
            }

            string bufferData = outList != null ? Convert.ToBase64String(outList.ToArray()) : string.Empty;

            return new JObject() { [HPbatteryConstValue.STATUS_CODE] = returnCode, [HPbatteryConstValue.BUFFERDATA] = bufferData };
        }

        private async Task<JArray> GetACPowerStatus()
        {
            var data = new JArray();
            // Unlike the other WMI getters, this one uses the second namespace and class, passes
            // no query, and takes the charge-mode namespace constant as the last argument where
            // the others pass the computer-name constant.
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE_TWO, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfoTwo, null, HPbatteryConstValue.MSBatteryChargeModeNamespace);
            return data;
        }


        /// <summary>
        /// Same pattern as GetACAdapterType except for the command code and the failure path below.
        /// </summary>
        private async Task<JObject> GetIntelligentChargeStatus()
        {
            List<byte> inBuf = new List<byte>();
            List<byte> outList = null;
            uint returnCode = (uint)cynotroBIOSErrors.cynotroBIOSRet_Err;

            byte bLocation = (byte)cynotroBIOSCMDSCodes.eGetAdvBatteryChargeStatus;

            try
            {
                returnCode = cynotroWMI.executeWithReturnCode(cynotroWMI.Command.Read, bLocation, inBuf,
                    cynotroWMI.ReturnSize.cynotroBIOSInt4, out outList, HPbatteryConstValue.CGUIIWMIHelper);
            }
            catch (Exception)
            {
            }

            string bufferData = outList != null ? Convert.ToBase64String(outList.ToArray()) : string.Empty;

            return new JObject() { [HPbatteryConstValue.STATUS_CODE] = returnCode, [HPbatteryConstValue.BUFFERDATA] = bufferData };
        }

        /// <summary>
        /// Another query against the same namespace and class as the adaptive battery getters, with
        /// its own query constant.
        /// </summary>
        private async Task<JArray> GetBatteryAuthenticationStatus()
        {
            var data = new JArray();
            data = WMILib.GetWmiData(HPbatteryConstValue.SMARTADAPTER_BIOS_NAMESPACE, HPbatteryConstValue.SMARTADAPTER_BIOS_QueryInfo, HPbatteryConstValue.BatteryAuthenticationStatusQuery, HPbatteryConstValue.SMARTADAPTER_BIOS_COMPUTENAME);
            return data;
        }
        #endregion
    }
}
