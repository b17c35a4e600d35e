using System;

namespace ToolFrameworkPackage;

/// <summary>
/// CpuUtilizationTimestamp tells how old the CpuUtilization value is.
/// </summary>
public interface ICpuUtilization
{
    /// <summary>
    /// CPU utilization.
    /// </summary>
    double CpuUtilization { get; }

    /// <summary>
    /// Timestamp of the most recent CPU utilization check.
    /// </summary>
    DateTime CpuUtilizationTimestamp { get; }
}
