// The PowerShell helper of PowerTools2 that WirelessStressTest (017) calls, which did not come
// with the program: sets the metric of an IP interface through Set-NetIPInterface.
using ToolFrameworkPackage;

namespace PowerTools2
{
    public static class PowerShellTool
    {
        public static void SetNetIPInterfaceInterfaceMetric(int interfaceIndex, int interfaceMetric)
        {
            ProcessPowerShellTools.RunScript($"Set-NetIPInterface -InterfaceIndex {interfaceIndex} -InterfaceMetric {interfaceMetric}");
        }
    }
}
