using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

namespace ToolFrameworkPackage
{
    /// <summary>
    /// Tool wrapper methods for Automation PowerShell tools
    /// </summary>
    public class AutomationPowerShellTools
    {
        /// <summary>
        /// Run PowerShell command
        /// </summary>
        /// <param name="command">command to be executed</param>
        /// <param name="parameters">list of parameters, can be null</param>
        /// <returns>result of command execution</returns>
        public static IEnumerable<IDictionary<string, string>> RunCommand(string command, IDictionary<string, object> parameters)
        {
            // The method is an iterator, so nothing runs until the caller enumerates the result,
            // and the PowerShell instance is disposed only when enumeration ends or is abandoned.
            using (PowerShell ps = PowerShell.Create())
            {
                ps.AddCommand(command);

                if (parameters != null)
                {
                    foreach (var param in parameters)
                    {
                        // Parameters are added in dictionary order; an empty or null dictionary
                        // runs the command with no parameters.
                        ps.AddParameter(param.Key, param.Value);
                    }
                }

                // Invoke collects all output before the first item is yielded, so a failing
                // command throws on the caller's first MoveNext.
                foreach (var item in ps.Invoke())
                {
                    var dict = new Dictionary<string, string>();
                    foreach (var prop in item.Properties)
                    {
                        // Null property values become empty strings; a duplicate property name
                        // would make Add throw.
                        dict.Add(prop.Name, prop.Value?.ToString() ?? string.Empty);
                    }
                    yield return dict;
                }
            }
        }

        /// <summary>
        /// Execute powershell script
        /// </summary>
        /// <param name="scriptText">Powershell script test to be executed</param>
        /// <returns>Output result of execution if any</returns>
        public static IEnumerable<IDictionary<string, string>> RunScript(string scriptText)
        {
            using Runspace runspace = RunspaceFactory.CreateRunspace();
            // Like RunCommand, this runs lazily on first enumeration, and each call opens its own
            // runspace.
            runspace.Open();

            using (Pipeline pipeline = runspace.CreatePipeline())
            {
           
                // Add the script to the pipeline
                pipeline.Commands.AddScript(scriptText);

                // Output objects are flattened to name/value text in the same way as RunCommand.
                foreach (var item in pipeline.Invoke())
                {
                    var dict = new Dictionary<string, string>();
                    foreach (var prop in item.Properties)
                    {
                        dict.Add(prop.Name, prop.Value?.ToString() ?? string.Empty);
                    }
                    yield return dict;
                }
            }
            // Reached only if enumeration completes; an abandoned or failing enumeration relies on
            // the using declaration to release the runspace.
            runspace.Close();
        }
    }
}
