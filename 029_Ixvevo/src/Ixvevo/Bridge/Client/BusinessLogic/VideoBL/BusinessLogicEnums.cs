namespace Ixvevo.Bridge.Client.BusinessLogic.VideoBL
{
    /// <summary>
    /// defines possible External Troubleshooter outcomes
    /// </summary>
    public enum VideoTroubleshooterType
    {
        /// <summary>
        /// Undefined is the first member, so a default-initialized value reads as Undefined.
        /// </summary>
        Undefined,
        // Video Automatic troubleshooter
        Automatic,
        // LaunchHelpPage External Troubleshooter
        HelpPage,
        // User Input
        UserInput

    }

    /// <summary>
    /// defines possible Diagnostic outcomes
    /// </summary>
    public enum VideoStatusId
    {
        /// <summary>
        /// Undefined is -1 so that the default value 0 means NoIssuesDetected; new members must go
        /// after Completed to keep stored numbers stable.
        /// </summary>
        Undefined = -1,
        NoIssuesDetected = 0,
        IssueDetected,
        IssueFixed,
        IssueNotFixed,
        FixNotRun,
        InProgress,
        DiagnosticsCancelled,
        Completed,
        Error
    }

}
