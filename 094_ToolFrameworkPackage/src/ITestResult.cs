/*
 * Contract for one run's record: timing, tool identity, log and output text, pass, failure, error
 * and warning codes, execution state and metadata. Evaluate returns a bool. PercentComplete and
 * ForceCancelToPass are read-only, while the other properties can also be set.
 */
using System;

namespace ToolFrameworkPackage;

public interface ITestResult
{
    DateTime StartTime { get; set; }

    DateTime EndTime { get; set; }

    string LogData { get; set; }

    string Instance { get; set; }

    int Sequence { get; set; }

    string ToolName { get; set; }

    string ToolNameInvariant { get; set; }

    Guid Id { get; set; }

    string ToolVersion { get; set; }

    string Output { get; set; }

    bool ForceCancelToPass { get; }

    bool IsCancelled { get; set; }

    string PassID { get; set; }

    string FailureId { get; set; }

    string ErrorCode { get; set; }

    string WarningCode { get; set; }

    int PercentComplete { get; }

    State ExecutionState { get; set; }

    IResultMetaData MetaData { get; set; }

    bool Evaluate();

    string FailureMessage { get; set; }

}
