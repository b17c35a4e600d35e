using System;
using System.Linq;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Runs a PowerShell script as a test: the script comes from the command line arguments, or
    /// else from the instance of the run string (Discovery unescapes it, so it may hold ',', ';'
    /// and '|'). Each output object is logged as name=value pairs; the run fails when the script
    /// throws.
    /// </summary>
    public class PowerShellTool : AssemblyToolBase
    {
        private readonly Guid id;

        public PowerShellTool(IToolGuids guids)
        {
            id = guids.GetGuid(GetType().Name);
        }

        public override Guid Id => id;

        public override Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            var script = string.IsNullOrEmpty(commandLineArgs) ? instance : commandLineArgs;
            var metaData = new ResultMetaData();
            try
            {
                foreach (var row in AutomationPowerShellTools.RunScript(script))
                {
                    framework.LogData += string.Join(", ", row.Select(p => $"{p.Key}={p.Value}")) + Environment.NewLine;
                }
            }
            catch (Exception ex)
            {
                framework.LogData += ex.Message + Environment.NewLine;
                metaData.ToolError = 1;
            }

            ResultMetaData = metaData;
            return Task.FromResult<ITestResult>(new BoolTestResult(metaData));
        }
    }
}
