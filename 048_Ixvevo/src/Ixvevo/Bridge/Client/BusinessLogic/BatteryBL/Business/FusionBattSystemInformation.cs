/*
 * Reads system identity strings and battery and AC adapter readings, and exposes each one as a
 * synchronous property that blocks on a private async getter. Identity strings come from
 * SMBiosHelper.ReadString, which yields the first string found or null. Battery and adapter
 * readings go one of two ways. Some send a BIOS WMI command through
 * WMIHelper.ExecuteBiosWmiCommandAsync and get back a JObject. Others read a multi-valued property
 * of CoreConstants.CLASS_ROM in CoreConstants.ROOT_WMI and get back a JArray. Nothing is cached,
 * so every property read issues a fresh query, and only the detailed battery data uses the battery
 * number given at construction.
 */
using Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Interfaces;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL;
using Ixvevo.Bridge.Client.SDKs.SmbiosSDK;
using Ixvevo.Bridge.Client.SDKs.WMISDK;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.BatteryBL.Business
{
    /// <summary>
    /// Battery information source for one battery; it implements both battery interfaces, and its
    /// only instance state is the battery number.
    /// </summary>
    public class FusionBattSystemInformation : IBattSystemInformation, IBatteryInformation
    {
        /// <summary>
        /// Set once by the constructor and read only by GetBatteryDataAsync, where it becomes the
        /// single input byte of the command.
        /// </summary>
        private readonly int nBatteryNumber = 0;
        /// <summary>
        /// The default 0 selects the first battery; the value is kept as given and masked to one
        /// byte only when the command is built.
        /// </summary>
        public FusionBattSystemInformation(int batteryNumber = 0) 
        {
            nBatteryNumber = batteryNumber;
        }
        #region Properties

        // Home#Machines_Info
        public string SystemID { get { return GetSystemIdAsync().Result; } }
        /// <summary>
        /// Every getter below runs its async method and blocks with .Result until it finishes. An
        /// exception that escapes the async method reaches the caller wrapped in an
        /// AggregateException, while getters whose method catches errors yield null instead.
        /// </summary>
        public string BiosVerison { get { return GetBIOSVerAsync().Result; } }
        public string ProductName { get { return GetProductNameAsync().Result; } }
        public string FamilyID { get { return GetFamilyIDAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Detailed information  
        /// </summary>
        public JObject BatteryData { get { return GetBatteryDataAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Smart Adapter Status
        /// </summary>
        public JObject SmartAdapterStatus { get { return GetSmartAdapterStatusAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Battery Charge Control Override
        /// </summary>
        public JObject BatteryChargeControlOverride { get { return GetBatteryChargeControlOverrideAsync().Result; } }
        /// <summary>
        /// InstrumentTab#Battery Charge Control
        /// </summary>
        public JObject BatteryChargeControl { get { return GetBatteryChargeControlAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Adaptive Battery Extender (Back-up Battery Life)
        /// </summary>
        public JArray AdaptiveBatteryExtender { get { return GetAdaptiveBatteryExtenderAsync().Result; } }
        /// <summary>
        /// InstrumentTab#Adaptive Battery Optimizer Status
        /// </summary>
        public JArray AdaptiveBatteryOptimizerStatus { get { return GetAdaptiveBatteryOptimizerStatusAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Adaptive Battery Optimizer
        /// </summary>
        public JArray AdaptiveBatteryOptimizer { get { return GetAdaptiveBatteryOptimizerAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Battery Health Manager
        /// </summary>
        public JArray BatteryHealthManager { get { return GetBatteryHealthManagerAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Battery Low Temp State
        /// </summary>
        public JArray BatteryLowTemp { get { return GetBatteryLowTempAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Battery Care Function
        /// </summary>
        public JArray BatteryCareFunction { get { return GetBatteryCareFunctionAsync().Result; } }

        /// <summary>
        /// InstrumentTab#Adaptive Battery Extender (Back-up Battery Life)
        /// </summary>
        public JArray AdaptiveBatteryExtenderStatus { get { return GetAdaptiveBatteryExtenderStatusAsync().Result; } }

        /// <summary>
        /// AC adapter result
        /// </summary>
        public JObject ACAdapterType { get { return GetACAdapterTypeAsync().Result; } }
        /// <summary>
        /// Reads through GetAcPowerStatusAsync, which passes its arguments to the WMI helper in a
        /// different order from the other array properties.
        /// </summary>
        public JArray ACPowerStatus { get { return GetAcPowerStatusAsync().Result; } }
        public JObject IntelligentChargeStatus { get { return GetIntelligentChargeStatusAsync().Result; } }

        /// <summary>
        /// Like the other array properties, this blocks until the WMI read completes and has no
        /// local error handling.
        /// </summary>
        public JArray BatteryAuthenticationStatus { get { return GetBatteryAuthenticationStatusAsync().Result; } }
        #endregion
        #region Methods

        /// <summary>
        /// Get the system ID of the DUT(device under test)
        /// </summary>
        private async Task<string> GetSystemIdAsync()
        {
            // The two arguments are passed to ReadString as they are; only the first returned
            // string is used and any others are ignored.
            List<string> Message = await SMBiosHelper.ReadString(2, 5);
            if(Message.Count > 0)
            {
                return Message[0];

            }

            // An empty result list gives null, so SystemID can be null and callers must allow for
            // it.
            return null;
        }

        /// <summary>
        /// Get the BIOS Version of the DUT
        /// </summary>
        private async Task<string> GetBIOSVerAsync()
        {
            // Same lookup pattern as GetSystemIdAsync with a different first argument; an empty
            // list again yields null.
            List<string> Message = await SMBiosHelper.ReadString(0, 5);
            if (Message.Count > 0)
            {
                return Message[0];

            }
            return null;
        }

        /// <summary>
        /// Get the product name of the DUT(device under test)
        /// </summary>
        private async Task<string> GetProductNameAsync()
        {
            // Product name and family ID share the first argument 1 and differ only in the second
            // argument (5 here, 26 there).
            List<string> Message = await SMBiosHelper.ReadString(1, 5);
            if (Message.Count > 0)
            {
                return Message[0];

            }
            return null;
        }

        /// <summary>
        /// Get the family ID of the DUT(device under test)
        /// </summary>
        private async Task<string> GetFamilyIDAsync()
        {
            // Uses the same first argument as GetProductNameAsync with the second argument 26.
            List<string> Message = await SMBiosHelper.ReadString(1, 26);
            if (Message.Count > 0)
            {
                return Message[0];

            }

            return null;
        }

        /// <summary>
        /// InstrumentTab#Detailed information  
        /// </summary>
        private async Task<JObject> GetBatteryDataAsync()
        {
            // The command type sent as the second argument of the BIOS WMI call; each getter in
            // this class uses its own value.
            int batteryEC = 7;
            // Must match the length of inputData, here one byte carrying the battery number.
            int inputSize = 1;
            JObject inputObj = null;
            byte[] inputData = new byte[inputSize];
            // The mask keeps only the low eight bits, so battery 2 is sent as 0x02 and a number
            // such as 257 would be sent as 0x01.
            inputData[0] = (byte)(0xff & nBatteryNumber); ;
            // Expected reply size in bytes; this is the only command here that asks for 128 rather
            // than 4.
            int retSize = 128;
            try
            {
                // The first argument is 1 for every BIOS WMI command in this class.
                inputObj = await WMIHelper.ExecuteBiosWmiCommandAsync(1, batteryEC, inputSize, inputData, retSize);
            }
            catch (Exception ex)
            {
                // The error is logged and inputObj stays null, so BatteryData returns null instead
                // of throwing.
                CDXCmnData.GetInstance().LogOut.Error(571845, "FusionBattSystemInformation#GetBatteryDataAsync #" + ex.Message);
            }
            return inputObj;

        }

        /// <summary>
        /// InstrumentTab#Smart Adapter Status
        /// </summary>
        private async Task<JObject> GetSmartAdapterStatusAsync()
        {
            int batteryEC = 15;
            int inputSize = 0;
            JObject inputObj = null;
            // Size 0 is paired with a null buffer here, while GetBatteryChargeControlOverrideAsync
            // pairs size 0 with an empty array.
            byte[] inputData = null;
            int retSize = 4;
            try
            {
                inputObj = await WMIHelper.ExecuteBiosWmiCommandAsync(1, batteryEC, inputSize, inputData, retSize);
            }
            catch (Exception ex)
            {
                // Failure is logged and null is returned, as in GetBatteryDataAsync.
                CDXCmnData.GetInstance().LogOut.Error(571845, "FusionBattSystemInformation#GetSmartAdapterStatusAsync #" + ex.Message);
            }
            return inputObj;
        }
        /// <summary>
        /// InstrumentTab#Battery Charge Control Override
        /// </summary>
        private async Task<JObject>  GetBatteryChargeControlOverrideAsync()
        {
            int batteryEC = 43;
            int inputSize = 0;
            JObject inputObj = null;
            // An empty array of length zero matches inputSize 0.
            byte[] inputData = new byte[inputSize];
            int retSize = 4;
            try
            {
                inputObj = await WMIHelper.ExecuteBiosWmiCommandAsync(1, batteryEC, inputSize, inputData, retSize);
            }
            catch (Exception ex)
            {
                // Logged under a different id from the two commands above; the method still
                // returns null on failure.
                CDXCmnData.GetInstance().LogOut.Error(571846, "FusionBattSystemInformation#GetBatteryChargeControlOverrideAsync #" + ex.Message);
            }
            return inputObj;
        }
        /// <summary>
        /// InstrumentTab#Battery Charge Control
        /// </summary>
        private async Task<JObject> GetBatteryChargeControlAsync()
        {
            // command is 1, the same as the other BIOS commands, and commandType 31 is this
            // reading's command type.
            int command = 1, commandType = 31;
            int inputDataSize = 0;
            byte[] inputData = new byte[inputDataSize];
            int returnDataSize = 4;
            // The helper call runs on a thread-pool task and Wait blocks until it ends, so this
            // method has no await and completes synchronously.
            Task<JObject> commandTask = Task.Run(() => WMIHelper.ExecuteBiosWmiCommandAsync(command, commandType, inputDataSize, inputData, returnDataSize));
            // With no try/catch here, a failing command surfaces from Wait as an
            // AggregateException rather than being logged.
            commandTask.Wait();
            return commandTask.Result;
        }

        /// <summary>
        /// InstrumentTab#Adaptive Battery Extender (Back-up Battery Life)
        /// </summary>
        private async Task<JArray>  GetAdaptiveBatteryExtenderAsync()
        {
            JArray BoolResult = new JArray();
            // The empty array made above is replaced by whatever the helper returns, and no
            // exception handling surrounds the call, so an error reaches the property getter.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, CoreConstants.PROPERTY_EXTENDER_ADAPTIVEBATTERY, CoreConstants.METHOD_GET);

            return BoolResult;
        }
        /// <summary>
        /// InstrumentTab#Adaptive Battery Optimizer Status
        /// </summary>
        private async Task<JArray>  GetAdaptiveBatteryOptimizerStatusAsync()
        {
            JArray BoolResult = new JArray();
            // Same pattern as GetAdaptiveBatteryExtenderAsync: class CLASS_ROM, the named
            // property, and METHOD_GET as the fourth argument.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, CoreConstants.PROPERTY_ADAPTIVEBATTERYOPTIMIZERSTATUS, CoreConstants.METHOD_GET);

            return BoolResult;
        }

        /// <summary>
        /// InstrumentTab#Adaptive Battery Optimizer
        /// </summary>
        private async Task<JArray> GetAdaptiveBatteryOptimizerAsync()
        {
            JArray BoolResult = new JArray();
            // Same WMI class and method as the other optimizer read; only the property constant
            // differs.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, CoreConstants.PROPERTY_ADAPTIVEBATTERYOPTIMIZER, CoreConstants.METHOD_GET);
            return BoolResult;
        }

        /// <summary>
        /// InstrumentTab#Battery Health Manager
        /// </summary>
        private async Task<JArray> GetBatteryHealthManagerAsync()
        {
            JArray BoolResult = new JArray();
            // The helper's result is returned unchanged, with no filtering or null check.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, CoreConstants.PROPERTY_BATTERYHEALTHMANAGERSTATUS, CoreConstants.METHOD_GET);
            return BoolResult;
        }

        /// <summary>
        /// InstrumentTab#Battery Low Temp State
        /// </summary>
        private async Task<JArray> GetBatteryLowTempAsync()
        {
            JArray BoolResult = new JArray();
            // Same read pattern; the JArray content is whatever the helper produces for this
            // property.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, CoreConstants.PROPERTY_BATTERYLOWTEMP, CoreConstants.METHOD_GET);
            return BoolResult;
        }

        /// <summary>
        /// InstrumentTab#Battery Care Function
        /// </summary>
        private async Task<JArray> GetBatteryCareFunctionAsync()
        {
            JArray BoolResult = new JArray();
            // Same read pattern as the other CLASS_ROM property reads, differing only in the
            // property constant.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, CoreConstants.PROPERTY_BATTERYCAREFUNCTION, CoreConstants.METHOD_GET);
            return BoolResult;
        }

        /// <summary>
        /// InstrumentTab#Adaptive Battery Extender (Back-up Battery Life)
        /// </summary>
        private async Task<JArray> GetAdaptiveBatteryExtenderStatusAsync()
        {
            JArray BoolResult = new JArray();
            // Shares its InstrumentTab label with GetAdaptiveBatteryExtenderAsync but reads a
            // separate status property.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, CoreConstants.PROPERTY_EXTENDERADAPTIVEBATTERYSTATUS, CoreConstants.METHOD_GET);
            return BoolResult;
        }

        /// <summary>
        /// InstrumentTab#AC Adapter Type-C Overcurrent Protection
        /// </summary>
        private async Task<JObject> GetACAdapterTypeAsync()
        {
            int batteryEC = 66;
            int inputSize = 0;
            JObject inputObj = null;
            // Size 0 with a null buffer, the same form as GetSmartAdapterStatusAsync.
            byte[] inputData = null;
            int retSize = 4;
            try
            {
                inputObj = await WMIHelper.ExecuteBiosWmiCommandAsync(1, batteryEC, inputSize, inputData, retSize);
            }
            catch (Exception ex)
            {
                // Failure is logged and null is returned to ACAdapterType.
                CDXCmnData.GetInstance().LogOut.Error(571846, "FusionBattSystemInformation#GetACAdapterTypeAsync #" + ex.Message);
            }
            return inputObj;
        }

        /// <summary>
        /// Reads a BIOS WMI command with no input data and a 4-byte reply, like the other
        /// zero-input commands.
        /// </summary>
        private async Task<JObject> GetIntelligentChargeStatusAsync()
        {
            int batteryEC = 98;
            int inputSize = 0;
            JObject inputObj = null;
            byte[] inputData = null;
            int retSize = 4;
            try
            {
                // Any exception is caught and not logged, so a failure is seen only as a null
                // IntelligentChargeStatus.
                inputObj = await WMIHelper.ExecuteBiosWmiCommandAsync(1, batteryEC, inputSize, inputData, retSize);
            }
            catch (Exception)
            {
            }
            return inputObj;
        }

        /// <summary>
        /// Get ACPower Status
        /// </summary>
        private async Task<JArray> GetAcPowerStatusAsync()
        {
            JArray BoolResult = new JArray();
            // Passes null as the third argument and the AC power status constant as the fourth,
            // where every other property read passes a property name third and METHOD_GET fourth.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, null, CoreConstants.PROPERTY_ACPOWERSTATUS);

            return BoolResult;
        }

        /// <summary>
        /// InstrumentTab#Battery Authentication Status
        /// </summary>
        private async Task<JArray> GetBatteryAuthenticationStatusAsync()
        {
            JArray BoolResult = new JArray();
            // Same read pattern as the other CLASS_ROM property reads, with errors left to
            // propagate to BatteryAuthenticationStatus.
            BoolResult = await WMIHelper.GetWmiPropertyMultiValuesAsync<JArray>(CoreConstants.ROOT_WMI, CoreConstants.CLASS_ROM, CoreConstants.PROPERTY_BATTERYAUTHSTATUS, CoreConstants.METHOD_GET);
            return BoolResult;
        }
        #endregion
    }
}
