/*
 * Holds one test outcome as settable properties behind ToolFrameworkPackage.ITestResult, with no
 * logic apart from Evaluate, which counts a result as passed only when ExecutionState is Passed.
 */
namespace Results;

using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

#pragma warning disable CA1034
#pragma warning disable CA1822
#pragma warning disable CA1724
#pragma warning disable CA1861
#pragma warning disable CA2000
#pragma warning disable CA1852

#pragma warning disable CA2254

internal class TestResult()
    : ToolFrameworkPackage.ITestResult {
    public string Instance { get; set; } = string.Empty;
    public DateTime EndTime { get; set; }
    public ToolFrameworkPackage.State ExecutionState { get; set; }
    /// <summary>
    /// FailureMessage and MetaData have no initializer, unlike the other reference-type properties,
    /// so they stay null until assigned.
    /// </summary>
    public string FailureMessage { get; set; }
    public bool ForceCancelToPass { get; set; }
    public Guid Id { get; set; }
    public int Sequence { get; set; }
    public bool IsCancelled { get; set; }
    public string LogData { get; set; } = string.Empty;
    public string PassID { get; set; } = string.Empty;
    public string FailureId { get; set; } = string.Empty;
    public string ErrorCode { get; set; } = string.Empty;
    public string WarningCode { get; set; } = string.Empty;
    public string Output { get; set; } = string.Empty;
    public int PercentComplete { get; set; }
    public DateTime StartTime { get; set; }
    public string ToolName { get; set; } = string.Empty;
    public string ToolNameInvariant { get; set; } = string.Empty;
    public string ToolVersion { get; set; } = string.Empty;
    public ToolFrameworkPackage.IResultMetaData MetaData { get; set; }
    /// <summary>
    /// A Failed, Cancelled or any other state returns false, and IsCancelled and ForceCancelToPass
    /// are not consulted here.
    /// </summary>
    public bool Evaluate() => ExecutionState == ToolFrameworkPackage.State.Passed;
}
