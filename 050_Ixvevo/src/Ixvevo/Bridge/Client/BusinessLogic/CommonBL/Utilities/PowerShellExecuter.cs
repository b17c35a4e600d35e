using System.Diagnostics;

using App.Resources;

namespace Ixvevo.Bridge.Client.BusinessLogic.CommonBL.Utilities
{
    /// <summary>
    /// Provides functionality for executing PowerShell commands and capturing their output.
    /// </summary>
    public static class PowerShellExecuter
    {
        /// <summary>
        /// Executes a PowerShell command and retrieves the output.
        /// </summary>
        /// <param name="command">The PowerShell command to execute.</param>
        /// <param name="isFailed">An output parameter indicating whether the execution failed.</param>
        /// <returns>The output of the PowerShell command or an error message if execution failed.</returns>
        public static string StartPowerShellExecution(string command, out bool isFailed)
        {
            isFailed = false;
            var processStartInfo = new ProcessStartInfo
            {
                FileName = StringTable.LocalText204(),
                Arguments = StringTable.LocalText205() + command + StringTable.LocalText206(),
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };
            using (var process = new Process { StartInfo = processStartInfo })
            {
                process.Start();
                // Standard output is read to the end before standard error. If the child fills the
                // error pipe while output is still being read, the two sides can block each other.
                var result = process.StandardOutput.ReadToEnd();
                var error = process.StandardError.ReadToEnd();
                // WaitForExit comes after both reads. Both streams have already been drained, so
                // the process can finish writing and exit.
                process.WaitForExit();

                // Any text on standard error counts as a failure, whatever the exit code. In that
                // case the error text is returned instead of the output.
                if (!string.IsNullOrEmpty(error))
                {
                    isFailed = true;
                    return error;
                }
                return result;
            }
        }
    }
}
