/*
 * Carries a tool's name, id and instance as settable strings that start empty rather than null.
 */
namespace ZALRIRA.Interfaces;

public class ToolInfo
{
    public string ToolName { get; set; } = string.Empty;
    public string Id { get; set; } = string.Empty;
    public string Instance { get; set; } = string.Empty;
    public ToolInfo()
    {
    }
};
