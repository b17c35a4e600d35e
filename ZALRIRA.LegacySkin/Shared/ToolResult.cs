using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Shared;

/// <summary>
/// Result of one tool instance run, as the results view shows it and the launcher reports it.
/// </summary>
public class ToolResult : global::Interfaces.IToolResult
{
    public DateTime StartTime { get; set; }
    public DateTime StopTime { get; set; }
    public TimeSpan ElapsedTime { get; set; }
    public State Result { get; set; }
    public Guid Id { get; set; }
    public string ToolName { get; set; } = string.Empty;
    public string FailureId { get; set; } = string.Empty;
    public string Instance { get; set; } = string.Empty;
    public string PassID { get; set; } = string.Empty;
    public bool Completed { get; set; }
    public bool HasTroubleshootingUI { get; set; }
    public string ExceptionMessage { get; set; } = string.Empty;
}
