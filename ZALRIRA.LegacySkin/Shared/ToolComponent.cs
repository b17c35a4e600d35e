using ToolFrameworkPackage;

namespace ZALRIRA.LegacySkin.Shared;

/// <summary>
/// One tool instance as the test progress views list it.
/// </summary>
public class ToolComponent
{
    public string Name { get; set; } = string.Empty;
    public int Progress { get; set; }
    public string Instance { get; set; } = string.Empty;
    public Guid Id { get; set; }
    public State State { get; set; }
}
