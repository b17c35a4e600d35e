// Stands in for the DesktopBridge.Helpers library: tells whether the process runs as a packaged (UWP) app.
namespace DesktopBridge
{
    public class Helpers
    {
        /// <summary>
        /// A process started from a plain executable has no package identity, so this is false
        /// unless the process runs from a package install folder.
        /// </summary>
        public bool IsRunningAsUwp()
        {
            var path = System.Environment.ProcessPath ?? string.Empty;
            return path.Contains(@"\WindowsApps\", System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
