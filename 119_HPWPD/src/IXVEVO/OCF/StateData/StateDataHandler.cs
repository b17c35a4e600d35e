/*
 * Collects the actions, results and messages of one support session and sends them as JSON
 * state-data snapshots. The constructor reads the timeout from the registry, gathers system info,
 * resets the collections and loads localized labels. Callers then register actions with AddAction,
 * send the list with PostInitialStateData, and send status, result, message and final-status
 * snapshots as work proceeds. Every snapshot goes through PostStateData, which wraps the payload
 * in a header of session and machine fields and sends nothing when state data is disabled. Verbose
 * mode decides whether per-result details or one condensed result per action is sent.
 */
using System;
using System.Net;
using System.Linq;
using System.Text;
using System.Reflection;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Windows.Forms;
using IXVEVO.SupportFramework.Common.Utilities;
using IXVEVO.SupportFramework.Service.Utilities;
using IXVEVO.SupportFramework.Service;
using HPWPD;
using HPWPD.Utils;

namespace IXVEVO.OCF.StateData
{
    public class StateDataHandler
    {
        #region The sartup file

        /// <summary>
        /// Order matters here: the registry key must exist before GetStateDataTimeoutFromRegistry
        /// runs, because that method opens the key for writing to store a default timeout. No step
        /// here throws to the caller, since each helper logs its own failures.
        /// </summary>
        public StateDataHandler(string SessionId, bool EnableStateData, bool VerboseMode, string Source, string CountryCode, string LanguageCode,
                                  string Version, string Context)
        {
            CreateRegistryEntry("OCF.StateData");

            _bStateDataEnabled = EnableStateData;
            _bVerboseMode = VerboseMode;

            // Build string header
            _header.SessionId = SessionId;
            _header.Source = Source;
            _header.CountryCode = CountryCode;
            _header.LanguageCode = LanguageCode;
            _header.Version = Version;
            // Read once per handler; every later header reuses this value rather than reading the
            // registry again.
            _header.TimeOut = GetStateDataTimeoutFromRegistry();
            _header.Context = Context;
            // Fills the SysInfo values that GetStateDataHeader later copies into each header.
            SysInfo.CollectSystemInfo();

            // Create or reset TActionList
            ResetActionList();

            // Create or reset VerboseActionResults
            ResetVerboseActionResults();

            // Create or reset TCustomMessageList
            ResetCustomMessageList();

            #region Initialize localized strings

            // Widens the allowed protocols to TLS 1.0, 1.1 and 1.2. The setting is process-wide,
            // so it also applies to every later connection made through ServicePointManager
            // anywhere in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            IXVEVO.OCF.StateData.Utils.Localization.Instance.Initialize(LanguageCode, CountryCode);
            // Entries are indexed by (int)StateData_ActionType in AddAction, so the key order here
            // must follow that enum's numbering. An out-of-range value throws
            // IndexOutOfRangeException, which AddAction logs, and the action is then not added.
            localizedTypeDescription = new string[] {IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Type_Default"),
                                                     IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Type_Optional")
                                                    };

            // Indexed by (int)StateData_ResultId in AddActionResult. With seven entries, only
            // values 0 to 6 get a label; when a custom description is passed the array is not read
            // at all, so no index error can occur.
            localizedResultDescription = new string[] {IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Result_UndefinedId"),
                                                       IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Result_Detected"),
                                                       IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Result_Fixed"),
                                                       IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Result_NoIssuesFound"),
                                                       IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Result_NotDetected"),
                                                       IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Result_NotFixed"),
                                                       IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Result_NotRun")
                                                      };

            // Indexed by (int)StateData_ActionStatus in PostUpdateActionStatus, and holds two
            // entries.
            localizedStatusDescription = new string[] {IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Status_Running"),
                                                       IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Status_Completed")
                                                      };

            // Indexed by (int)StateData_StatusResult and shared by PostCondensedActionResults and
            // PostOverallStatusResult; its four entries cover values 0 to 3.
            localizedStatusResultDescription = new string[] {IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Action_Success"),
                                                             IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Action_Fail"),
                                                             IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Action_CompletedWithErrors"),
                                                             IXVEVO.OCF.StateData.Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Action_CancelledByUser")
                                                            };

            #endregion

            // Debug logging is initialized last, tagged with Source, and the two banner lines mark
            // the start of this handler's session in the log.
            IXVEVO.SupportFramework.Common.Utilities.DebugLog.Init($"IXVEVO.OCF.StateData - {Source}",false,false);
            if (DebugLog.IsDebug)
            {
                DebugLog.LogDebugMessage($"============Begin IXVEVO.OCF.StateData - {Source}============");
                DebugLog.LogDebugMessage($"============IXVEVO.OCF.StateData v{Assembly.GetExecutingAssembly().GetName().Version.ToString()}============");
            }
        }

        #endregion

        #region Private members

        // Localized descriptions
        private static string[] localizedTypeDescription;
        /// <summary>
        /// These label arrays are static, so constructing another handler replaces the labels of
        /// every existing instance with the newer language's strings.
        /// </summary>
        private static string[] localizedResultDescription;
        private static string[] localizedStatusDescription;
        private static string[] localizedStatusResultDescription;

        // Flags
        private bool _bStateDataEnabled;
        /// <summary>
        /// When true, PostVerboseActionResults sends data and PostCondensedActionResults does
        /// nothing, and when false the reverse holds. _bStateDataEnabled separately gates every
        /// post.
        /// </summary>
        private bool _bVerboseMode;

        // Structures
        private ConcurrentDictionary<int, Action> _ActionList;
        /// <summary>
        /// Per-action lists of results from AddActionResult, keyed by action Id. They are filled
        /// whether or not verbose mode is on, but only sent in verbose mode.
        /// </summary>
        private ConcurrentDictionary<int, List<VerboseActionResult>> _VerboseActionResults;
        /// <summary>
        /// A ConcurrentBag is unordered, so PostCustomMessages may send messages in a different
        /// order than they were added.
        /// </summary>
        private ConcurrentBag<CustomMessage> _CustomMessageList;

        /// <summary>
        /// Sent as sdVer in the initial action list and in the cancellation action list.
        /// </summary>
        private const string _StateDataVersion = "1.0.0.0";
        /// <summary>
        /// In seconds; used when the registry value is absent or cannot be read.
        /// </summary>
        private readonly int _defaultStateDataTimeout = 180;
        private Header _header = new Header();

        #endregion

        /// <summary>
        /// Ensures that the Resources subkey named by registryKey exists under HKEY_LOCAL_MACHINE,
        /// using the same path prefix as the timeout lookup. Any error, including a blank name, is
        /// logged and swallowed.
        /// </summary>
        private void CreateRegistryEntry(string registryKey)
        {
            try
            {
                if (string.IsNullOrEmpty(registryKey) || string.IsNullOrWhiteSpace(registryKey))
                {
                    throw new Exception("Registry Key could not be null or blank.");
                }

                var registryPathPrefix = IXVEVO.SupportFramework.Common.Utilities.DORDALIOCommon.Set64BitPath() + Helpers.GetHPPath();

                var registryPathSubKey = @"SOFTWARE\" + registryPathPrefix +
                                         @"\HPActiveSupport\Resources\" + registryKey;

                // A null from opening with write access means the key is absent, and CreateSubKey
                // then creates it along with any missing parent keys.
                if (Registry.LocalMachine.OpenSubKey(registryPathSubKey, true) == null)
                {
                    Registry.LocalMachine.CreateSubKey(registryPathSubKey);
                }
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception in CreateRegistryEntry(): {e.Message}");
                }
            }
        }

        /// <summary>
        /// Returns the StateDataTimeoutInSeconds value from the OCF.StateData key, first writing
        /// the 180-second default there if the value is missing. For example, an absent value gives
        /// 180 and stores 180, a stored 300 gives 300, and a non-numeric string makes Convert throw
        /// so the catch returns 180.
        /// </summary>
        private int GetStateDataTimeoutFromRegistry()
        {
            int timeout = _defaultStateDataTimeout;

            try
            {
                var registryPathPrefix = IXVEVO.SupportFramework.Common.Utilities.DORDALIOCommon.Set64BitPath() + Helpers.GetHPPath();

                var registryPathSubKey = @"SOFTWARE\" + registryPathPrefix +
                                         @"\HPActiveSupport\Resources\OCF.StateData";

                var registryPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\" + registryPathPrefix +
                                   @"\HPActiveSupport\Resources\OCF.StateData";

                // Registry.GetValue takes the full path including the hive name, whereas
                // OpenSubKey below needs the path relative to LocalMachine; both point at the same
                // key.
                var timeoutRegistry = Registry.GetValue(registryPath, "StateDataTimeoutInSeconds", null);

                if (timeoutRegistry == null)
                {
                    // Stores the default so that the value exists for later reads. Any failure
                    // here ends in the catch, which also yields the default.
                    var opened = Registry.LocalMachine.OpenSubKey(registryPathSubKey, true);
                    opened.SetValue("StateDataTimeoutInSeconds", _defaultStateDataTimeout);

                    timeoutRegistry = _defaultStateDataTimeout;
                }

                timeout = Convert.ToInt32(timeoutRegistry);
            }
            catch (Exception ex)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage("Exception in GetTimeoutDefinition(): " + ex.Message);
                }

                timeout = _defaultStateDataTimeout;
            }

            return timeout;
        }

        #region Private methods

        // Generic routine to build StateDataHeader
        private StateDataHeader GetStateDataHeader<T>(int OverallProgress, bool Append, T TStateData)
        {
            // Builds the envelope around one payload. The payload is serialized and its outer
            // braces are cut off so only its members remain, and ", " is prefixed when Append is
            // true. For example, {"ActionStatus":{"Id":2}} becomes , "ActionStatus":{"Id":2}. The
            // remaining fields come from _header and SysInfo, and on failure the partly filled
            // header is still returned.
            StateDataHeader stateDataHeader = new StateDataHeader();

            try
            {
                // Generate StateData
                string sStateData = Helpers.ToJson(TStateData, Encoding.UTF8);

                // As this class is recycled across actions, we need to cut the already defined information contained in the mother object like
                // {"CacheDetails":{"StateData":"sdVer":"x.y","UserAcceptance":true, ..."ActionList":[{"Id":1,"Name":"..."}..]}}

                // If Append is set then add a "," before appending
                sStateData = (Append ? ", " : "") + sStateData.Substring(1, sStateData.Length - 2);

                // Build generic JSON
                stateDataHeader.StateData = sStateData;
                stateDataHeader.SessionId = _header.SessionId;
                stateDataHeader.Source = _header.Source;
                stateDataHeader.CountryCode = _header.CountryCode;
                stateDataHeader.LanguageCode = _header.LanguageCode;
                // Clamped to the range 0 to 100, so -5 becomes 0 and 130 becomes 100.
                stateDataHeader.Progress = (OverallProgress < 0 ? 0 : (OverallProgress > 100 ? 100 : OverallProgress));
                stateDataHeader.TimeOut = _header.TimeOut;
                stateDataHeader.Version = _header.Version;
                stateDataHeader.Append = Append;
                stateDataHeader.Context = _header.Context;
                stateDataHeader.Framework = SysInfo.FrameworkVersion;
                stateDataHeader.Dordalio = SysInfo.DORDALIOVersion;
                stateDataHeader.OperatingSystem = SysInfo.OSVersion;
                // The product line is sent only for machines SysInfo reports as IXVEVO; other
                // machines get an empty string.
                stateDataHeader.PL = SysInfo.IsHPMachine ? SysInfo.ProductLineCode : string.Empty;
                stateDataHeader.ProductNumber = DeviceDetection.FormatProductNumber(SysInfo.ProductNumber);
                stateDataHeader.UUID = SysInfo.UUID;
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on GetStateDataHeader() => {e.Message}");
                }
            }

            return stateDataHeader;
        }

        /// <summary>
        /// ResetCustomMessageList, ResetVerboseActionResults and ResetActionList each replace their
        /// collection with a new empty one. The constructor calls all three, so each handler starts
        /// with nothing collected.
        /// </summary>
        private void ResetCustomMessageList()
        {
            try
            {
                _CustomMessageList = new ConcurrentBag<CustomMessage>();
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on ResetCustomMessageList() => {e.Message}");
                }
            }
        }

        private void ResetVerboseActionResults()
        {
            try
            {
                _VerboseActionResults = new ConcurrentDictionary<int, List<VerboseActionResult>>();
                _VerboseActionResults.Clear();
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on ResetVerboseActionResults() => {e.Message}");
                }
            }
        }

        private void ResetActionList()
        {
            try
            {
                _ActionList = new ConcurrentDictionary<int, Action>();
                _ActionList.Clear();
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on ResetActionList() => {e.Message}");
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Registers the action with this Id, and a later call with the same Id overwrites the
        /// earlier entry. The Type label is CustomTypeDescription when it is non-empty, or else the
        /// localized label at (int)ActionType. Only actions added before PostInitialStateData
        /// appear in the list it sends.
        /// </summary>
        public void AddAction(int ActionId, string ActionName, StateData_ActionType ActionType, string CustomTypeDescription = null)
        {
            try
            {

                _ActionList[ActionId] = new Action()
                {
                    Id = ActionId,
                    Name = ActionName,
                    TypeId = (int)ActionType,
                    Type = !string.IsNullOrEmpty(CustomTypeDescription) ? CustomTypeDescription : localizedTypeDescription[(int)ActionType]
                };
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on AddAction() => {e.Message}");
                }
            }
        }

        public string StateDataVersion
        {
            get { return _StateDataVersion; }
        }


        /// <summary>
        /// Appends one result to the action's list, creating the list on first use, so repeated
        /// calls add further entries in call order. Results are only stored here;
        /// PostVerboseActionResults sends them, and only in verbose mode.
        /// </summary>
        public void AddActionResult(int ActionId, string ResultCode, string ResultMessage, StateData_ResultId ResultId, string CustomResultDescription = null)
        {
            try
            {
                if (!_VerboseActionResults.ContainsKey(ActionId))
                {
                    _VerboseActionResults[ActionId] = new List<VerboseActionResult>();
                }

                _VerboseActionResults[ActionId].Add(new VerboseActionResult()
                {
                    Code = ResultCode,
                    Message = ResultMessage,
                    ResultId = (int)ResultId,
                    Result = !string.IsNullOrEmpty(CustomResultDescription) ? CustomResultDescription : localizedResultDescription[(int)ResultId]
                });
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on AddActionResult() => {e.Message}");
                }
            }
        }

        /// <summary>
        /// Adds a code and message to the bag; nothing is sent until PostCustomMessages is called.
        /// </summary>
        public void AddCustomMessage(string MessageCode, string Message)
        {
            try
            {
                _CustomMessageList.Add(new CustomMessage()
                {
                    Code = MessageCode,
                    Message = Message
                });
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on AddCustomMessage() => {e.Message}");
                }
            }
        }

        // Get registered list of actions

        private List<Action> GetActionList()
        {
            // Takes a snapshot of the registered actions in the dictionary's enumeration order,
            // which is not sorted by Id, and returns null if copying fails.
            List<Action> listActions = null;

            try
            {
                listActions = _ActionList.Values.ToList();
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on GetActionList() => {e.Message}");
                }
            }

            return listActions;
        }


        /// <summary>
        /// Every snapshot goes out through here. When state data is enabled, the payload is wrapped
        /// by GetStateDataHeader inside a CacheDetails object, serialized to UTF-8 JSON and handed
        /// to AWS.WebPost under the SetStateData name. When it is disabled, nothing is built or
        /// sent, and exceptions are logged rather than rethrown.
        /// </summary>
        private void PostStateData<T>(T StateDataObject, bool Append, int OverallProgress)
        {
            // Allow Stata data dispatching
            if (_bStateDataEnabled)
            {
                try
                {
                    // Web Post to central data collector
                    StateDataJson sd = new StateDataJson { CacheDetails = GetStateDataHeader(OverallProgress, Append, StateDataObject) };
                    string json = Helpers.ToJson(sd, Encoding.UTF8);

                    AWS.WebPost(json, "SetStateData", AWS.WebHostV3);
                }
                catch (Exception e)
                {
                    if (DebugLog.IsDebug)
                    {
                        DebugLog.LogDebugMessage($"Exception on GetStateData() => {e.Message}");
                    }
                }
            }
            else
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"StateData is disabled on PostStateData call.");
                }
            }
        }

        /// <summary>
        /// The first snapshot of a session carries the action list with UserAcceptance true and the
        /// version. It is sent with Append false and progress 0, so AddAction calls must come
        /// before it.
        /// </summary>
        public void PostInitialStateData()
        {
            try
            {
                // Build Action list and add recommended flag
                StateDataActionList actions = new StateDataActionList { UserAcceptance = true, sdVer = StateDataVersion, ActionList = GetActionList() };
                PostStateData(actions, false, 0);
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on SendInitialStateData() => {e.Message}");
                }
            }
        }

        /// <summary>
        /// Sends one action's status with Append true. The label is CustomStatusDescription when
        /// non-empty, or else the localized status at (int)StatusId. ActionProgress is clamped to 0
        /// to 100 here, while OverallProgress is clamped later in GetStateDataHeader.
        /// </summary>
        public void PostUpdateActionStatus(int ActionId, StateData_ActionStatus StatusId, string CustomStatusDescription, int ActionProgress, int OverallProgress)
        {
            try
            {
                StateDataActionStatus actionStatus = new StateDataActionStatus
                {
                    ActionStatus = new ActionStatusItem()
                    {
                        Id = ActionId,
                        StatusId = (int)StatusId,
                        Status = !string.IsNullOrEmpty(CustomStatusDescription) ? CustomStatusDescription : localizedStatusDescription[(int)StatusId],
                        Progress = (ActionProgress < 0 ? 0 : (ActionProgress > 100 ? 100 : ActionProgress))
                    }
                };

                PostStateData(actionStatus, true, OverallProgress);
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on PostUpdateActionStatus() => {e.Message}");
                }
            }
        }

        /// <summary>
        /// Runs in verbose mode only and sends all results stored for ActionId. If no result was
        /// ever added for that Id, the dictionary lookup throws KeyNotFoundException, which is
        /// logged, and nothing is sent.
        /// </summary>
        public void PostVerboseActionResults(int ActionId, int OverallProgress)
        {
            // Allow Stata data VerboseActionResults dispatching
            if (_bVerboseMode)
            {
                try
                {
                    StateDataVerboseActionResult verboseActionResult = new StateDataVerboseActionResult
                    {
                        VerboseActionResult = new VerboseActionResults() { Id = ActionId, ResultList = _VerboseActionResults[ActionId].Distinct().ToList() }
                    };

                    PostStateData(verboseActionResult, true, OverallProgress);
                }
                catch (Exception e)
                {
                    if (DebugLog.IsDebug)
                    {
                        DebugLog.LogDebugMessage($"Exception on PostVerboseActionResults() => {e.Message}");
                    }
                }
            }
            else
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"PostVerboseActionResults() => VerboseMode = false");
                }
            }
        }

        /// <summary>
        /// Runs in non-verbose mode only and sends one summary result for the action. It is
        /// labelled from localizedStatusResultDescription unless a custom description is given, and
        /// in verbose mode the call only logs.
        /// </summary>
        public void PostCondensedActionResults(int ActionId, StateData_StatusResult ResultId, string CustomResultDescription, int OverallProgress)
        {
            // Allow Stata data PostCondensedActionResults dispatching
            if (!_bVerboseMode)
            {
                try
                {
                    StateDataCondensedActionResult condensedActionResult = new StateDataCondensedActionResult
                    {
                        CondensedActionResult = new CondensedActionResult()
                        {
                            Id = ActionId,
                            ResultId = (int)ResultId,
                            Result = !string.IsNullOrEmpty(CustomResultDescription) ? CustomResultDescription : localizedStatusResultDescription[(int)ResultId]
                        }
                    };

                    PostStateData(condensedActionResult, true, OverallProgress);
                }
                catch (Exception e)
                {
                    if (DebugLog.IsDebug)
                    {
                        DebugLog.LogDebugMessage($"Exception on PostCondensedActionResults() => {e.Message}");
                    }
                }
            }
            else
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"PostCondensedActionResults() => VerboseMode = true");
                }
            }
        }

        /// <summary>
        /// Sends every message added so far. The bag is not emptied, so a second call sends the
        /// earlier messages again along with any new ones.
        /// </summary>
        public void PostCustomMessages(int OverallProgress)
        {
            try
            {
                StateDataCustomMessageList customMessageList = new StateDataCustomMessageList
                {
                    CustomMessageList = _CustomMessageList.ToList()
                };

                PostStateData(customMessageList, true, OverallProgress);
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on  => {e.Message}");
                }
            }
        }

        /// <summary>
        /// The final snapshot of a session. The Code joins Source and the numeric result, so Source
        /// "Tool" with a result value of 1 gives Tool_Code_1. The label comes from the same
        /// four-entry array used for condensed results.
        /// </summary>
        public void PostOverallStatusResult(StateData_StatusResult StateDataResult, string CustomResultDescription, int OverallProgress)
        {
            try
            {
                StateDataOverallStatusResult overallStatusResult = new StateDataOverallStatusResult
                {
                    OverallStatusResult = new OverallStatusResult()
                    {
                        Code = $"{_header.Source}_Code_{(int)StateDataResult}",
                        Result = !string.IsNullOrEmpty(CustomResultDescription) ? CustomResultDescription : localizedStatusResultDescription[(int)StateDataResult]

                    }
                };

                PostStateData(overallStatusResult, true, OverallProgress);

                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"============End session============");
                }
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on PostUpdateActionStatus() => {e.Message}");
                }
            }
        }
        /// <summary>
        /// Shows the agreement form modally and blocks until it closes. A result of OK or Yes
        /// counts as acceptance, and any other result sends the cancellation snapshots before false
        /// is returned.
        /// </summary>
        public bool ShowAgreementDialog(string ApplicationName)
        {
            StateData.Resources.Controls.frmMain frmMain = new StateData.Resources.Controls.frmMain(ApplicationName);
            DialogResult result = frmMain.ShowDialog();
            bool userAccepted = (result == DialogResult.OK || result == DialogResult.Yes);
            
            // If the user cancelled the operation, we need to send this to the backend
            if (userAccepted == false)
                this.PostCancelledByUser();

            return userAccepted;
        }
        /// <summary>
        /// Call this function if the user cancelled the StateData exchange
        /// </summary>
        private void PostCancelledByUser()
        {
            // Sends an action list with UserAcceptance false and no actions, using Append false
            // and progress 0, then the CancelledByUser overall status at progress 100. Both go
            // through PostStateData, so neither is sent when state data is disabled.
            try
            {
                // This will POST whatever was in the StateData JSON up until the point the user cancelled it. 
                StateDataActionList actions = new StateDataActionList { UserAcceptance = false, sdVer = StateDataVersion, ActionList = null };
                PostStateData(actions, false, 0);

                // Ensure the last JSON sent had the OverallStatus cancelled by the user 
                this.PostOverallStatusResult(StateData_StatusResult.CancelledByUser, null, 100);
            }
            catch (Exception e)
            {
                if (DebugLog.IsDebug)
                {
                    DebugLog.LogDebugMessage($"Exception on SendInitialStateData() => {e.Message}");
                }
            }
        }



        #endregion
    }
}
