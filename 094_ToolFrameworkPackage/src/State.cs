namespace ToolFrameworkPackage;

/// <summary>
/// Values are implicit from 0 in this order, so inserting a member renumbers every later one.
/// </summary>
public enum State
{
    ReadyToInstall,
    Installing,
    InstallationPassed,
    InstallationFailed,
    PreConditionsFailed,
    PostConditionsFailed,
    Running,
    ExecutionPassed,
    ExecutionFailed,
    Cancelling,
    Cancelled,
    TimedOut,
    Aborting,
    Aborted,
    ExecutionWarning
}
