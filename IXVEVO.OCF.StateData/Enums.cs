namespace IXVEVO.OCF.StateData
{
    // The member order matches the localized description arrays built in StateDataHandler,
    // which are indexed by these values.
    public enum StateData_ActionType
    {
        Default = 0,
        Optional,
    }

    public enum StateData_ResultId
    {
        UndefinedId = 0,
        Detected,
        Fixed,
        NoIssuesFound,
        NotDetected,
        NotFixed,
        NotRun,
    }

    public enum StateData_ActionStatus
    {
        Running = 0,
        Completed,
    }

    public enum StateData_StatusResult
    {
        Success = 0,
        Fail,
        CompletedWithErrors,
        CancelledByUser,
    }
}
