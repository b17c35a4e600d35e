using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Reflection;

namespace ToolFrameworkPackage
{
    // PowerShell base management object implementation to write managed code
    // consuming powershell modules.
    public class PowerShellManagementObject : IDisposable
    {
        protected virtual List<string> powerShellModules { get; set; } = new List<string>();
        protected IEnumerable<PSObject> results = new List<PSObject>();

        // Invokes the appropriate callback to trace output from powershell.
        protected virtual void Trace(string scope, string msg)
        {
        }

        // Invokes the appropriate callback to trace and report errors when pwsh is run
        protected virtual void Error(string scope, string msg)
        {
           // The default Error throws, so any PowerShell error record aborts the run unless a
           // subclass overrides it.
           throw new Exception($"{DateTime.Now} {scope}: {msg}");
        }

        // Runspace
        InitialSessionState iss;
        PowerShell powerShell;

        public PowerShellManagementObject()
        {
            this.powerShell = this.InitializePS();
        }

        /// <summary>
        /// Dispose of all managed resources
        /// </summary>
        public virtual void Dispose()
        {
            powerShell?.Dispose();
            powerShell = null;
        }

        // Reads the content of the embedded resource whose name ends with resourceName.
        string ReadResourceContent(string resourceName)
        {
            string content = "";
            string name = this.GetType().Assembly.GetManifestResourceNames()
                .Where(n => n.EndsWith(resourceName)).FirstOrDefault();
            if (string.IsNullOrEmpty(name))
            {
                return content;
            }
            using (StreamReader s = new StreamReader(this.GetType().Assembly.GetManifestResourceStream(name)))
            {
                content = s.ReadToEnd();
            }
            return content;
        }

        Command CreateImportModuleCommand(string moduleName)
        {
            string text = ReadResourceContent(moduleName + ".psm1");
            // Each module is built from an embedded .psm1 resource; a missing resource yields an
            // empty module rather than an error.
            return new Command("New-Module -ScriptBlock {" + text + " } -Name " + moduleName, true);
        }

        PowerShell InitializePS()
        {
            // Trace is virtual and runs here from the base constructor, before any derived
            // constructor body has executed.
            this.Trace("Information", $"{DateTime.Now} ----------- New run ------------");

            // Create an initial session state with unrestricted script execution
            iss = InitialSessionState.CreateDefault();
            // Unrestricted lets the embedded module scripts run regardless of the machine's
            // execution policy.
            iss.ExecutionPolicy = Microsoft.PowerShell.ExecutionPolicy.Unrestricted;

            // create a single PowerShell instance that can be reused for multiple PowerShell scripts
            powerShell = PowerShell.Create(iss);

            powerShell.Streams.Debug.DataAdded += Debug_DataAdded;
            powerShell.Streams.Information.DataAdded += Information_DataAdded;
            powerShell.Streams.Warning.DataAdded += Warning_DataAdded;
            powerShell.Streams.Error.DataAdded += Error_DataAdded;
            powerShell.Streams.Verbose.DataAdded += Verbose_DataAdded;
            powerShell.Streams.Progress.DataAdded += Progress_DataAdded;

            // Add the PowerShell modules
            this.powerShellModules.ForEach(r => powerShell.Commands.AddCommand(CreateImportModuleCommand(r)));

            RunPowerShellCommand();

            return powerShell;
        }

        // Log Progress messages from the execution of powershell commands
        private void Progress_DataAdded(object sender, DataAddedEventArgs e)
        {
            PSDataCollection<ProgressRecord> progress = (PSDataCollection<ProgressRecord>)sender;
            ProgressRecord p = progress[e.Index];
            // -1 means no percentage is known, so such records are skipped.
            if (p.PercentComplete != -1)
                this.Trace("Progress", $"{p.PercentComplete}%");
        }

        // Log Verbose messages from the execution of powershell commands
        private void Verbose_DataAdded(object sender, DataAddedEventArgs e)
        {
            PSDataCollection<VerboseRecord> verbose = (PSDataCollection<VerboseRecord>)sender;
            VerboseRecord r = verbose[e.Index];
            this.Trace("Verbose", $"{r.Message}%");
        }

        // Log Error messages from the execution of powershell commands
        private void Error_DataAdded(object sender, DataAddedEventArgs e)
        {
            PSDataCollection<ErrorRecord> error = (PSDataCollection<ErrorRecord>)sender;
            ErrorRecord r = error[e.Index];
            // Records with neither error details nor a script stack trace are ignored.
            if (r.ErrorDetails != null)
                this.Error("Error", $"{r.ErrorDetails.Message} {r.ErrorDetails.RecommendedAction}");
            else if (r.ScriptStackTrace != null)
                this.Error("Error", $"{r.ScriptStackTrace}");
        }

        // Log Warning messages from the execution of powershell commands
        private void Warning_DataAdded(object sender, DataAddedEventArgs e)
        {
            PSDataCollection<WarningRecord> warning = (PSDataCollection<WarningRecord>)sender;
            WarningRecord r = warning[e.Index];
            this.Trace("Warning", $"{r.Message}");
        }

        // Log Information messages from the execution of powershell commands
        private void Information_DataAdded(object sender, DataAddedEventArgs e)
        {
            PSDataCollection<InformationRecord> info = (PSDataCollection<InformationRecord>)sender;
            InformationRecord r = info[e.Index];
            this.Trace("Information", $"{r.MessageData}");
        }

        // Log Debug messages from the execution of powershell commands
        private void Debug_DataAdded(object sender, DataAddedEventArgs e)
        {
            PSDataCollection<DebugRecord> debug = (PSDataCollection<DebugRecord>)sender;
            DebugRecord r = debug[e.Index];
            this.Trace("Debug", r.Message);
        }

        /// <summary>
        /// Run PowerShell command
        /// </summary>
        /// <param name="psCommand"></param>
        /// <returns>Results from PowerShell execution</returns>
        public string RunPowerShellCommand(string psCommand = null)
        {
            string result = "";

            // Add the command to the command line following the initial environment setup script.
            if (!string.IsNullOrEmpty(psCommand))
                powerShell.Commands.AddCommand(new Command(psCommand, true));

            // Invoke the script (in the common runspace)
            var asyncResult = powerShell.BeginInvoke();
            results = powerShell.EndInvoke(asyncResult);

            // On errors the queued commands are cleared too, so they do not run again on the next call.
            if (this.powerShell.HadErrors)
            {
                powerShell.Commands.Clear();
                return "";
            }

            // Display results
            foreach (PSObject r in results)
            {
                result += r.ToString() + Environment.NewLine;
                this.Trace("Result", r.ToString());
            }
            // Clearing after success keeps the same runspace, and its loaded modules, for later
            // commands.
            powerShell.Commands.Clear();
            return result;
        }
    }
}
