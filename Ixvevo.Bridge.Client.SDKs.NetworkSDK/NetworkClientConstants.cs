namespace Ixvevo.Bridge.Constants
{
    /// <summary>
    /// Range of the incident types a diagnose request may carry (IncidentType 1..4).
    /// </summary>
    public enum RequestType
    {
        ProblemTest = 1,
        SimpleCase = 4
    }

    /// <summary>
    /// Names and messages of the network SDK; the JSON key names are those of the service replies.
    /// </summary>
    public static class NetworkClientConstants
    {
        public const string UiopAction = "OpenRPCConnection";
        public const string RpcClientProxyGenerationError = "The connection to the network diagnostics service could not be opened.";
        public const string ProblemTestInputErrMsg = "The additional information of the request is missing.";
        public const string ProblemTestIncidentTypeErrMsg = "The incident type of the request is out of range.";
        public const string RootCauseIdErrorMessage = "The root cause id must not be negative.";
        public const string RepairIdErrorMessage = "The repair id must not be negative.";
        public const string RepairIncidentUserInput = "The repair needs the user's answer (Yes or No).";

        public const string Result = "result";
        public const string RootCauseCount = "rootCauseCount";
        public const string PwszClassName = "pwszClassName";
        public const string RepairCount = "repairCount";
        public const string RootCauseInfoExRepairRank = "repairRank";
        public const string RootCauseInfoExRepairInfoExRepairInfo = "repair";
        public const string RootCauseInfoExRepairInfoExRepairUiInfo = "uiInfo";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnion = "uiInfoUnion";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExShellCommand = "ShellInfo";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoUnionExShellCommandExPwszFile = "pwszFile";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoUnionExShellCommandExPwszParameters = "pwszParameters";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExShellCommandExPwszDirectory = "pwszDirectory";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExShellCommandExnShowCmd = "nShowCmd";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExPwzNull = "pwzNull";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExPwzHelpUrl = "pwzHelpUrl";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoExUiInfoUnionExPwzDui = "pwzDui";
        public const string RootCauseInfoExRepairInfoExRepairUiInfoExTypeField = "type";
        public const string RootCauseInfoExRepairInfoExRepairInfoExGuidField = "guid";
        public const string RootCauseInfoExRepairInfoExRepairInfoExPwszClassName = "pwszClassName";
        public const string RootCauseInfoExRepairInfoExRepairInfoExPwszDescriptionField = "pwszDescription";
        public const string RootCauseInfoExRepairInfoExRepairInfoExPwszSidType = "sidtype";
        public const string RootCauseInfoExRepairInfoExRepairInfoExPwszCostField = "cost";
        public const string RootCauseInfoExRepairInfoExRepairInfoExPwszFlagsField = "flags";
        public const string RootCauseInfoExRepairInfoExRepairInfoExPwszScopeField = "scope";
        public const string RootCauseInfoExRepairInfoExRepairInfoPwszRiskField = "risk";
        public const string RootCauseInfoExRepairInfoExRepairInfoExPwszRootCauseIndexField = "rootCauseIndex";
    }
}
