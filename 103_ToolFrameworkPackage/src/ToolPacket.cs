/*
 * Name, version and description of a tool, each defaulting to an empty string.
 */
namespace ToolFrameworkPackage
{
    public class ToolPacket
    {
        public string Version { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public string Description { get; set; } = string.Empty;
    }
}
