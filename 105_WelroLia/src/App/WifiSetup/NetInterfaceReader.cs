using WelroLia.Properties;
using System.Collections.Generic;
using System.Linq;
using static ToolFrameworkPackage.ProcessPowerShellTools;

namespace App.WifiSetup;

internal class NetInterfaceReader
{
    public IEnumerable<InterfaceDetails> GetNetworkInterfaces() =>
        RunScript(Resource1.GetNetIPInterface)
            .Select(dict => new InterfaceDetails(dict));
    
    /// <summary>
    /// Negative values are ignored; the value is passed to the InterfaceMetric parameter.
    /// </summary>
    public void SetInterfaceMetric(int interfaceIndex, int value)
    {
        if (value < 0)
        {
            return;
        }

        RunScript($"Set-NetIPInterface -InterfaceIndex {interfaceIndex} -InterfaceMetric {value}");
    }
}
