/*
 * Holds fixed strings for the diagnostics protocol: a version string and the property names used
 * to build or read JSON messages. The names follow the fields of the native structures sketched in
 * the block comment. They keep the native prefixes such as pwsz and n, so each JSON key spells its
 * field name exactly.
 */
namespace Diagnostics.Common
{
    /// <summary>
    /// Every member is const, so C# copies each value into the code that uses it at compile time;
    /// changing a value only takes effect in callers after they are rebuilt.
    /// </summary>
    internal class ProtocolConstants
    {
        public const string VER_FILE_VERSION_STR = "2.2.0.0";

        /* Json serialize names */
        public const string TASK_ID = "TaskID";
        public const string TASK_NAME = "TaskName";
        public const string TASK_VERSION = "TaskVersion";
        public const string TEST_ID = "TestID";
        public const string TEST_NAME = "TestName";
        public const string CORE_DATA = "CoreData";
        public const string TEST_VERSION = "TestVersion";
        public const string RETURN_CODE = "ReturnCode";
        public const string RETURN_MESSAGE = "ReturnMessage";
        /// <summary>
        /// These capitalized names differ from the camelCase ones below. JObject key lookups are
        /// case-sensitive by default, so RESULT ("Result") and RESULT_JSON_NAME ("result") do not
        /// find the same property.
        /// </summary>
        public const string RESULT = "Result";
        public const string STATUS = "Status";
        /// <summary>
        /// Same text as RESULT_JSON_NAME, the lowercase result key; the two constants are separate,
        /// so editing one leaves the other unchanged.
        /// </summary>
        public const string RPCClientResult = "result";
        public const string INCIDENT_TYPE_JSON_NAME = "incidentType";
        public const string ADDITIONAL_INFO_JSON_NAME = "additionalInfo";
        public const string CREATE_NEW_JSON_NAME = "createNew";
        /// <summary>
        /// rootCauseId is a different key from rootCauseIndex further down, which is a field inside
        /// the repair object; the two are not interchangeable when reading or writing JSON.
        /// </summary>
        public const string ROOT_CAUSE_ID_INDEX_JSON_NAME = "rootCauseId";
        /// <summary>
        /// Same text as ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_PWSZ_CLASS_NAME, but declared
        /// separately, so a change to one does not carry over to the other.
        /// </summary>
        public const string ROOTCAUSEINFO_PWSZ_CLASS_NAME = "pwszClassName";
        public const string ROOTCAUSEINFO_REPAIR_COUNT = "repairCount";
        public const string REPAIR_ID_INDEX_JSON_NAME = "repairId";
        public const string REPAIR_INCIDENT_USER_INPUT = "userInput";
        /*  RootCauseInfoEx :
         *      union RepairInfoEx
         *          {
         *             RepairInfo repair;
         *             RepairUiInfo uiInfo;
         *             union RepairUiInfoUnion
         *                 {
                           struct ShellCommandInfo
                           {
                           wstring pwszOperation;
                           wstring pwszFile;
                           wstring pwszParameters;
                           wstring pwszDirectory;
                           int     nShowCmd;
                           };

                           ShellCommandInfo  ShellInfo;
                           wstring pwzNull;
                           wstring pwzHelpUrl;
                           wstring pwzDui;
                       };

                        RepairUiInfoType type;
                        RepairUiInfoUnion uiInfoUnion;
                    };

                    HpdGuid guid;
                    wstring pwszClassName;
                    wstring pwszDescription;
    		        SidType sidtype;
                    int cost;
                    int flags;
                    RepairScope scope;
                    Risk risk;
                    int rootCauseIndex;
                   
         * */
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO = "repair";
        /// <summary>
        /// From here down, the keys follow the nesting in the comment above: repair, then uiInfo
        /// inside it, then uiInfoUnion, then ShellInfo. A reader must descend through the objects
        /// in that order to reach the shell fields.
        /// </summary>
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO = "uiInfo";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION = "uiInfoUnion";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_SHELLCOMMANDINFO = "ShellInfo";
        /// <summary>
        /// The five ShellInfo keys name the members of the ShellCommandInfo struct in the layout
        /// above; nShowCmd is the only integer among them, and the rest are strings.
        /// </summary>
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_SHELLCOMMANDINFO_PWSZOPERATION =
            "pwszOperation";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_SHELLCOMMANDINFO_PWSZFILE = "pwszFile";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_SHELLCOMMANDINFO_PWSZPARAMETERS =
            "pwszParameters";

        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_SHELLCOMMANDINFO_PWSZDIRECTORY =
            "pwszDirectory";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_SHELLCOMMANDINFO_SHOWCMD = "nShowCmd";

        /// <summary>
        /// pwzNull, pwzHelpUrl and pwzDui sit beside ShellInfo in the same union object, not inside
        /// ShellInfo.
        /// </summary>
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_PWZNULL = "pwzNull";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_PWZHELPURL = "pwzHelpUrl";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_UNION_PWZDUI = "pwzDui";

        /// <summary>
        /// type belongs to the uiInfo object, one level above uiInfoUnion, next to the union it
        /// describes.
        /// </summary>
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_UIINFO_TYPE = "type";
        /// <summary>
        /// guid through rootCauseIndex are fields of the repair object itself, listed in the same
        /// order as the layout above.
        /// </summary>
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_GUID = "guid";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_PWSZ_CLASS_NAME = "pwszClassName";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_PWSZ_DESCRIPTION = "pwszDescription";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_SIDTYPE = "sidtype";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_COST = "cost";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_FLAGS = "flags";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_SCOPE = "scope";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_RISK = "risk";
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_INFO_ROOT_CAUSE_INDEX = "rootCauseIndex";
        /// <summary>
        /// repairRank does not appear in the layout sketched above.
        /// </summary>
        public const string ROOTCAUSEINFO_REPAIR_INFO_EX_REPAIR_RANK = "repairRank";

        public const string RESULT_JSON_NAME = "result";
    }
}
