/*
 * Describes a tool by its name, description and version string.
 */
namespace WelroLia.WebApi
{
    public class ToolInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
    }
}
