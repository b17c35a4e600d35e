using App.Resources;
using IXVEVO.CDX.Utils.MgrTran;
using IXVEVO.Vision.HW.Devices;
using IXVEVO.Vision.Models.CDX;
using IXVEVO.Vision.Utils.Logging;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Data;
using Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities;
using Ixvevo.Bridge.Client.SDKs.SmbiosSDK;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL
{
    /// <summary>
    /// Common information about the CDX process
    /// </summary>
    public class CDXCmnData
    {
        #region Private Fields

        /// <summary>
        /// Instance variable of CDXFusionCmnData for singleton pattern
        /// </summary>
        private static CDXCmnData moduleData = new CDXCmnData();

        /// <summary>
        /// Registry path of the logger settings
        /// </summary>
        private readonly string CDX_REGISTRY_PATH = StringTable.LocalText001();
        /// <summary>
        /// Registry value name of the logger level
        /// </summary>
        private readonly string CDX_REGISTRY_PATH_KEY = StringTable.LocalText002();


        /// <summary>
        /// Saved Session ID
        /// </summary>
        private string sessionID;

        /// <summary>
        /// FamilyID fetched from SMBIOS during load
        /// </summary>
        private string familyID;

        /// <summary>
        /// Language to return result text in (IS0639-1  "en", "fr", "zh-cn" etc.)
        /// </summary>
        private string language = TranslationManager.ActiveLanguage;

        /// <summary>
        /// Save sighted BIOS Vendor name at Get or set
        /// </summary>
        private string biosVendor;

        /// <summary>
        /// Device scan data
        /// </summary>
        private IDeviceList deviceScanList;

        /// <summary>
        /// All the devices in system
        /// </summary>
        private IDeviceList deviceCollection;
        #endregion

        #region Public Members

        /// <summary>
        /// Log to the Ixvevo Dx Data File at the last log time with a highest log
        ///  level start time as default.
        /// </summary>
        public ILogger LogOut;

        /// <summary>
        /// The log error code. 0 indicates no errors 
        /// </summary>
        public LogItem ResultItem;

        /// <summary>
        /// The maximum history sequencer request count. The History sequencer requests list is not pruned programmitically. If this
        /// is needed later we can add this feature.
        /// </summary>
        public int HistorySequencerRequestsMaxCount;

        /// <summary>
        /// The history sequencer requests, for later lookup by the UIREndActionProcessor.  The list is not pruned programmitically. If this
        /// is needed later we can add this feature
        /// </summary>
        public IList<CDXDataContract> HistorySequencerRequests;
        #endregion

        #region Constructor
        /// <summary>
        /// Private Constructor (Singleton)
        /// </summary>
        private CDXCmnData()
        {
            // The logger is built first because every other member and the SMBIOS readers log
            // through LogOut; ReturnCodes2.Code gives it this component's return code base.
            LogOut = new LoggerEngine(StringTable.LocalText003(), UtilitiesHelper.LogFileNamePath(), ReturnCodes2.Code);

            //-- default logging to "off"
            LogOut.SetLogSeverity(-1);

            // These collections start non-null so callers can use them without checks, though the
            // device list setters may still replace them with null.
            ResultItem = new LogItem();
            HistorySequencerRequests = new List<CDXDataContract>();

            deviceScanList = new DeviceList();
            deviceCollection = new DeviceList();
            HistorySequencerRequestsMaxCount = 1000;
            // A new GUID per process, so the session ID is fixed for the singleton's lifetime and
            // has no setter.
            sessionID = Guid.NewGuid().ToString();
            // An empty string here means "not yet read"; the FamilyID getter reads SMBIOS on the
            // first access.
            familyID = String.Empty;
            biosVendor = string.Empty;
        }
        #endregion Constructor

        #region Properties
        /// <summary>Text of a true flag in a CDX data contract.</summary>
        public const string BOOL_TRUE = "true";


        /// <summary>
        /// Get instance method of ConfigurationCollection
        /// This return an instance of moduleData type [CDXFusionCmnData]
        /// This method have a mechanism to return only singleton object
        /// </summary>
        public static CDXCmnData GetInstance()
        {
            // Created eagerly by the static initializer, so every caller shares one instance and
            // there is no lazy locking.
            return moduleData;
        }

        /// <summary>
        /// Session ID accessor.
        /// </summary>
        public string SessionID { get { return sessionID; } }

        /// <summary>
        /// FamilyID Acessor
        /// </summary>
        public string FamilyID
        {
            get
            {
                // If SMBIOS returns nothing or fails, GetFamilyID returns empty, so the read is
                // tried again on every access until it succeeds.
                if (familyID == string.Empty)
                    familyID = GetFamilyID();

                return familyID;
            }
        }

        /// <summary>
        /// BIOS Vendor Acessor
        /// </summary>
        public string BIOSVendor 
        {
            get
            {
                // Same lazy rule as FamilyID: an empty result leaves the field empty, and the next
                // access queries SMBIOS again.
                if (biosVendor == string.Empty)
                    biosVendor = GetVendor();

                return biosVendor;
            }
        }

        /// <summary>
        /// Language to report in (ISO639-1 "en", "fr", "zh-cn" etc.)
        /// </summary>
        public string Language 
        {
            get { return language; }
            set { language = value; } 
        }

        /// <summary>
        /// True if Fusion version check should be skipped, false otherwise.
        /// If true, version check is not done, allowing operations to proceed 
        /// on legacy versions.
        /// </summary>
        public bool SkipFusionVersionCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Store the device scan data.
        /// </summary>
        public IDeviceList DeviceScanList
        {
            set { deviceScanList = value; }
            get { return deviceScanList; }
        }

        /// <summary>
        /// Store all the devices in system.
        /// </summary>
        public IDeviceList DeviceCollection
        {
            set { deviceCollection = value; }
            get { return deviceCollection; }
        }
        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Accessor for log file name.
        /// </summary>
        public string GetLogFileName()
        {
            return LogOut.GetLogFileName();
        }

        /// <summary>
        /// Provides the current logger instance file severity level mask
        /// </summary>
        public int SystemSeverityLevel()
        {
            // The logger's severity value is cast to int so callers need not reference its type.
            return (int)LogOut.SystemSeverityLevel();
        }

        /// <summary>
        /// Setter for log file name.
        /// </summary>
        public void SetLogFileName(string inComing)
        {
            LogOut.SetLogFileName(inComing);
        }

        /// <summary>
        /// Set the level of logging detail.
        /// </summary>
        public void SetLogSeverity(int inComing)
        {
            LogOut.SetLogSeverity(inComing);
        }

        /// <summary>
        /// Convert return code from a string to an number.
        /// </summary>
        /// <param name="incoming">Enumerated value in string format</param>
        public int ConvertLogReturnCodeToInt(string incoming)
        {
            int iRetCode = -1;
            // Empty input skips parsing and keeps -1, so -1 means both "no code" and
            // "unparseable".
            if (incoming != string.Empty)
            {
                try
                {
                    // Convert.ToInt32 throws on non-numeric or out-of-range text such as "abc" or
                    // "99999999999", and the catch turns both into -1; null returns 0 without
                    // throwing.
                    iRetCode = Convert.ToInt32(incoming);
                }
                catch
                {
                    iRetCode = -1;
                }
            }

            return iRetCode;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns the index of an Device in the collection
        ///
        /// </summary>
        /// <param name="device">Device entry</param>
        /// <returns>
        /// Index of the device in the list. returns -1 for a failure or if not found.
        /// </returns>
        internal int FindDeviceIndex(IDeviceItem device)
        {
            // Matches on DeviceInstanceID; a device with an empty instance ID matches index 0 of
            // any non-empty collection (see FindDeviceIndexByInstance).
            return (FindDeviceIndexByInstance(device.DeviceInstanceID));
        }

        /// <summary>
        /// Returns the index of an Device in the collection
        /// </summary>
        /// <param name="deviceInstID">Device InstanceId of device entry</param>
        /// <returns>
        /// Index of the devices in the list. returns NULL for a failure or if not found.
        /// </returns>
        internal int[] FindAllDeviceIndices(string deviceInstID)
        {
            int i = 0;
            int[] iIndexList = null;
            int[] iIndex = null;
            int iCount = 0;
            if (deviceCollection != null)
            {
                // This compares DeviceID, not DeviceInstanceID, so it can find entries that
                // FindDeviceIndexByInstance would not.
                while (i < deviceCollection.Count)
                {
                    if (deviceCollection[i].DeviceID.ToLower() == deviceInstID.ToLower())
                    {
                        // The array is rebuilt one slot larger on each match, copying earlier
                        // indices and putting the new index last, so indices stay in ascending
                        // order; e.g. matches at 2 and 5 give [2, 5].
                        iCount++;
                        iIndex = new int[iCount];
                        for (int j = 0; j < iCount; j++)
                        {
                            if (iCount - j > 1)
                            {
                                iIndex[j] = iIndexList[j];
                            }
                            else
                            {
                                iIndex[j] = i;
                            }
                        }
                        iIndexList = iIndex;
                    }
                    i++;
                }
            }
            // Returns null when there are no matches or no collection, never an empty array.
            return iIndexList;
        }

        /// <summary>
        /// Returns the index of an Device in the collection
        /// </summary>
        /// <param name="deviceInstID">Name of device entry</param>
        /// <returns>
        /// Index of the device in the list. returns -1 for a failure or if not found.
        /// </returns>
        internal int FindDeviceIndexByInstance(string deviceInstID)
        {
            int i = -1;
            bool isFound = false;

            if (deviceCollection != null)
            {
                i = 0;
                while (!isFound && i < deviceCollection.Count)
                {
                    // An empty search ID matches the first entry, so an empty collection returns
                    // -1 and a non-empty one returns 0.
                    if (deviceInstID == String.Empty || deviceCollection[i].DeviceInstanceID.ToLower() == deviceInstID.ToLower())
                    {
                        isFound = true;
                    }
                    else
                    {
                        i++;
                    }
                }
                if (!isFound)
                {
                    // A null collection also yields -1 because i starts there and the loop is
                    // skipped.
                    i = -1;
                }
            }
            return i;
        }

        /// <summary>
        /// Use SMBIOS to fetch the familyID - first result only used (should only be one result anyway)
        /// </summary>
        private static string GetFamilyID()
        {
            string familyID = string.Empty;

            try
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(0, StringTable.LocalText004());
                List<string> familyIDResult = new List<string>();
                // SMBIOS structure type 1, offset 26 is the System Information family string. The
                // call blocks on the async read so it can be used from a property getter, and
                // Task.Run keeps the await off the caller's synchronization context.
                Task.Run(async () => { familyIDResult = await SMBiosHelper.ReadString(1, 26); }).GetAwaiter().GetResult();
                CDXCmnData.GetInstance().LogOut.Dbg2(0, StringTable.LocalText005());
                if (familyIDResult.Count != 0)
                {
                    CDXCmnData.GetInstance().LogOut.Dbg2(0, StringTable.LocalText006() + familyIDResult[0]);
                    familyID = familyIDResult[0];
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(0, StringTable.LocalText007() + ex.Message);              
                familyID = string.Empty;
            }
            //--CDX Method Ends
            return familyID;
        }

        private static string GetVendor()
        {
            string biosVendorName = string.Empty;

            try
            {
                CDXCmnData.GetInstance().LogOut.Dbg2(0, StringTable.LocalText008());
                List<string> biosVendorNameResult = new List<string>();
                // SMBIOS structure type 0, offset 4 is the BIOS Information vendor string, read in
                // the same blocking way.
                Task.Run(async () => { biosVendorNameResult = await SMBiosHelper.ReadString(0, 4); }).GetAwaiter().GetResult();
                CDXCmnData.GetInstance().LogOut.Dbg2(0, StringTable.LocalText009());
                if (biosVendorNameResult.Count != 0)
                {
                    CDXCmnData.GetInstance().LogOut.Dbg2(0, StringTable.LocalText010() + biosVendorNameResult[0]);
                    biosVendorName = biosVendorNameResult[0];
                }
            }
            catch (Exception ex)
            {
                CDXCmnData.GetInstance().LogOut.Error(0, StringTable.LocalText011() + ex.Message);              
                biosVendorName = string.Empty;
            }
            //--CDX Method Ends
            return biosVendorName;
        }
        #endregion Private Methods
        /// <summary>
        /// Create a default (empty) CDXDataContract w/ a return code of 559990
        /// </summary>
        /// <returns>A CDXDataContract</returns>
        public CDXDataContract DefaultDataContract()
        {
            // The fixed message ID is merged with error severity, so a contract nobody fills in
            // reports an error code.
            int iMessageID = 559990;
            return new CDXDataContract
            {
                CoreData = {
                    ReturnCode = LogOut.ConvertSeverityAndRtnCodeToFullReturnCode(LogSeverity.error, iMessageID),
                    ReturnMessage = StringTable.LocalText012(),
                    TaskID = StringTable.LocalText013(),
                    TaskName = StringTable.LocalText014(),
                    TaskVersion = StringTable.LocalText015(),
                    Result = StringTable.LocalText016(), //make sure fail
                    Status = StringTable.LocalText017(),
                    TimeStamp = UtilitiesHelper.GetUTCNowTimeString()
                    }
            };
        }

        /// <summary>
        /// Check the registry and set the log level accordingly.
        /// </summary>
        /// <param name="registry">optional IRegistry override</param>
        /// <returns>A boolean telling if the current set severity was changed</returns>
        public async Task<bool> SetLogSeverityFromRegistry(IRegistry? registry = null)
        {
            try
            {
                if (registry == null)
                    registry = new DotNetRegistry();

                // The registry is stored in a field so GetLogSeverityFromRegistry uses the same
                // instance; passing an IRegistry lets tests avoid the real registry.
                _registry = registry;

                var newLevel = await GetLogSeverityFromRegistry();
                // When the registry has no usable level, -1 is applied here, which switches
                // logging off as in the constructor.
                SetLogSeverity(newLevel);

                // True means the level was applied, not that it changed; only an exception from
                // the setter gives false.
                return true; ;
            }
            catch (Exception ex)
            {
                LogOut.Error(1, string.Concat(StringTable.LocalText462(), ex.ToString()));                
                return false;
            };

        }

        private IRegistry _registry;

        /// <summary>
        /// Get the log level maintained in the registry. Only if
        /// there's a key/value found will this
        /// return anything other than the default severity value.
        /// 
        /// Returns -1 if the current log level is not overridden in Registry.
        /// </summary>
        /// <returns></returns>
        private async Task<int> GetLogSeverityFromRegistry() 
        {
            try
            {
                //---------------------------------------------------------------------//
                // Check registry is exist
                //---------------------------------------------------------------------//

                bool exists = await _registry.DoesPathExistAsync(CDX_REGISTRY_PATH);

                if (!exists)
                {
                    // After creating the key it returns -1 at once, without reading a value; if
                    // creation fails, it falls through to the read.
                    if(await _registry.WriteRegistryKeyAsync(CDX_REGISTRY_PATH))
                    {
                        LogOut.Error(1, StringTable.LocalText456());
                        return -1;
                    }
                }

                //---------------------------------------------------------------------//
                // Get registry value
                //---------------------------------------------------------------------//

                var rRegistry = await _registry.ReadRegistryValueAsync(CDX_REGISTRY_PATH, CDX_REGISTRY_PATH_KEY);
                LogOut.Normal(66, string.Concat(StringTable.LocalText457(), rRegistry?.DataValue?.ToString()));

                if (rRegistry == null)
                {
                    //---------------------------------------------------------------------//
                    // Set registry value if registry value is doesn't exist
                    //---------------------------------------------------------------------//

                    LogOut.Normal(67, StringTable.LocalText458());
                    // It writes a default string value so the next run finds one, but returns -1
                    // for this run.
                    await _registry.WriteRegistryValueAsync(CDX_REGISTRY_PATH, CDX_REGISTRY_PATH_KEY, RegistryValueTypes.REG_SZ, StringTable.LocalText459());
                    return -1;
                }
                else
                {
                    // attempt to find this enum value by name, if we can, return it
                    LoggingSeverity lSeverity;
                    // Parsing ignores case and matches enum names, so "Error" and "error" give the
                    // same level; a numeric string also parses as its enum value. A non-string
                    // DataValue makes the cast throw, which the outer catch turns into -1.
                    if (Enum.TryParse<LoggingSeverity>((string)rRegistry.DataValue, true, out lSeverity))
                    {
                        return (int)lSeverity;
                    }
                    else
                    {
                        LogOut.Error(3, StringTable.LocalText460());
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                LogOut.Error(4, StringTable.LocalText461() + ex.ToString());
                // Every failure path returns -1 instead of throwing, so the caller always gets a
                // level it can apply.
                return -1;
            }

        }
    }
}
