/*
 * Outcome details for a test result, mostly read-only. TryConfirmResult takes an acceptable-pass
 * decision and returns a bool.
 */
namespace ToolFrameworkPackage;

public interface IResultMetaData
{
    int ToolError { get; }

    bool IsCancelled { get; }

    bool IsWarning { get; }

    bool ForceCancelToPass { get; }

    IApplicationVersion ExecutableVersion { get; set; }

    bool IsAcceptablePass { get; }

    string PassId { get; }

    bool TryConfirmResult(bool isAcceptablePass);
}
