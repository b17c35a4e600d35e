using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IXVEVO.OCF.StateData
{
    /// <summary>
    /// Outer envelope; the web service receives {"CacheDetails":{...}}.
    /// </summary>
    [DataContract]
    internal class StateDataJson
    {
        [DataMember]
        public StateDataHeader CacheDetails;
    }

    [DataContract]
    internal class StateDataHeader
    {
        #region Generic header beginning

        [DataMember]
        public string SessionId;           // Session ID
        [DataMember]
        public string Source;              // name of OCW launched
        [DataMember]
        public string Context;
        [DataMember]
        public string UUID;
        [DataMember]
        public string CountryCode;      // ISO-3166-1 alpha-2 (two characters)
        [DataMember]
        public string LanguageCode;     // ISO-639-1 (two characters)
        [DataMember]
        public string OperatingSystem;
        [DataMember]
        public string ProductNumber;
        [DataMember]
        public string PL;
        #endregion

        #region Specific routes to StateData

        // Versioning of Content and Services
        [DataMember]
        public string Version;

        [DataMember]
        public string Framework;

        [DataMember]
        public string Dordalio;

        // For calculating overall progress
        [DataMember]
        public int Progress;       // % overall progress

        // requested object processing timeout, ASAP otherwise
        [DataMember]
        public int TimeOut;      // Seconds

        /// <summary>
        /// Holds the inner payload as a string, so it is sent as an escaped JSON string rather than
        /// a nested object.
        /// </summary>
        [DataMember]    // Opaque parameter to contain any data format that WS will propagate until it reaches its final destination (WPD or Data Gatherer), i.e. in-house and public
        public string StateData;       // State data structures such as Recommendation

        /// <summary>
        /// Never set in the code shown, so it is serialized as null.
        /// </summary>
        [DataMember]    // Opaque parameter to contain any data format that WS will propagate until it reaches its final destination (WPD or Data Gatherer), i.e. in-house and public
        public string PIData;  // Product information, to be added at a later date

        /// <summary>
        /// False starts a new record, true adds StateData to the existing one. Only the initial
        /// list and the cancellation send false.
        /// </summary>
        [DataMember]
        public bool Append;    // If key exist, append result with StateData

        #endregion
    }

    // Step 1 : Send 2 items
    // -   UserAcceptance flag set to true
    // -   RecommendationList list detecte by EDD
    [DataContract]
    internal class StateDataActionList
    {
        // Request agreement before proceeding
        [DataMember]
        public bool UserAcceptance;

        [DataMember]
        public string sdVer;

        /// <summary>
        /// Null in the cancellation post, so it serializes as null rather than an empty list.
        /// </summary>
        [DataMember]
        public List<Action> ActionList;
    }

    [DataContract]
    internal class Action
    {
        [DataMember]
        public int Id;

        [DataMember]    // Name displayed in HPSAA
        public string Name;

        [DataMember]     // Displayed if VerboseMode is set to true
        public int TypeId;

        [DataMember]     // Displayed if VerboseMode is set to true
        public string Type;
    }

    // Step 2 : Send 2 items
    // -   ActionId
    // -   Status
    [DataContract]
    internal class StateDataActionStatus
    {
        [DataMember]
        public ActionStatusItem ActionStatus;
    }

    [DataContract]
    internal class ActionStatusItem
    {
        [DataMember]    // Action ID assigned by EDD
        public int Id;

        [DataMember]    // Numeric code for reference
        public int StatusId;

        [DataMember]    // Displayed if VerboseMode is set to true
        public string Status;

        /// <summary>
        /// Nullable, but StateDataHandler always fills it with a clamped value from 0 to 100.
        /// </summary>
        [DataMember]    // Percentage of current action's progress
        public int? Progress;
    }

    // Step 3 : Send 2 items
    // -   ResultMessage
    // -   MessageCode
    [DataContract]
    internal class VerboseActionResult
    {
        [DataMember]     // Result Message from tool
        public string Code;

        [DataMember]     // Result Message from tool
        public string Message;

        [DataMember]     // Numeric code for reference
        public int ResultId;

        [DataMember]     // Displayed if VerboseMode is set to true
        public string Result;
    }

    /// <summary>
    /// The verbose result list for one action id.
    /// </summary>
    [DataContract]
    internal class VerboseActionResults
    {
        [DataMember]
        public int Id;

        [DataMember]     // Displayed if VerboseMode is set to true
        public List<VerboseActionResult> ResultList;
    }

    [DataContract]
    internal class StateDataVerboseActionResult
    {
        // does nothing in this tool. For ESC portion of StateData phase 3.
        [DataMember]
        public VerboseActionResults VerboseActionResult;
    }

    [DataContract]
    internal class CondensedActionResult
    {
        [DataMember]
        public int Id;

        [DataMember]     // Numeric code for reference
        public int ResultId;

        [DataMember]     // Displayed if VerboseMode is set to true
        public string Result;
    }

    [DataContract]
    internal class StateDataCondensedActionResult
    {
        // does nothing in this tool. For ESC portion of StateData phase 3.
        [DataMember]
        public CondensedActionResult CondensedActionResult;
    }

    /// <summary>
    /// Collected in a bag and posted all together by PostCustomMessages.
    /// </summary>
    [DataContract]
    internal class CustomMessage
    {
        [DataMember]     // Numeric code for reference
        public string Code;

        [DataMember]     // Displayed if VerboseMode is set to true
        public string Message;
    }

    [DataContract]
    internal class StateDataCustomMessageList
    {
        [DataMember]
        public List<CustomMessage> CustomMessageList;
    }

    [DataContract]
    internal class OverallStatusResult
    {
        /// <summary>
        /// Formatted as "&lt;Source&gt;_Code_&lt;number&gt;" by PostOverallStatusResult.
        /// </summary>
        [DataMember]
        public string Code;

        [DataMember]     // Displayed if VerboseMode is set to true
        public string Result;
    }

    // Last Step : Send 1 item
    [DataContract]
    internal class StateDataOverallStatusResult
    {
        [DataMember]
        public OverallStatusResult OverallStatusResult;
    }
}
