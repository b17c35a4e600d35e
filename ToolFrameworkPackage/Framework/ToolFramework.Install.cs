// The install/uninstall notifications 026 ToolContext sends to the framework; each one is
// written to the trace (the context itself reports the state changes).
namespace ToolFrameworkPackage
{
    public partial class ToolFramework
    {
        public void FirePreInstall(ITool tool, State state)
        {
            Trace.Info($"Installing {tool.ToolName} from {state}");
        }

        public void FireInstallCompleted(ITool tool, State state)
        {
            Trace.Info($"Installed {tool.ToolName}: {state}");
        }

        public void FirePreUninstall(ITool tool, State state)
        {
            Trace.Info($"Uninstalling {tool.ToolName} from {state}");
        }

        public void FireUninstallCompleted(ITool tool, State state)
        {
            Trace.Info($"Uninstalled {tool.ToolName}: {state}");
        }
    }
}
