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
    ExecutionWarning,
    NoInstall,
    Installed,
    InstallError,
    UninstallError,
    ExecutionError,
    ExecutionComplete,
    Bypassed,
    Passed,
    Failed,
    Skipped,
    Warning,
    Error,
    NotInstalled = NoInstall,
    TEST_PASS = Passed,
    TEST_FAIL = Failed,
    TEST_CANCEL = Cancelled,
}
