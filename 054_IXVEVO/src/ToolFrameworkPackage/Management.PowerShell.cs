/*
 * Runs PowerShell commands in a private runspace and returns their output as text. The constructor
 * opens one runspace that lives until Dispose. Each RunPowerShellCommand call builds a new
 * pipeline on that runspace: first one command per PowerShellModules entry, each built from an
 * embedded .ps1 script, then the caller's command. Every stream is forwarded to the ITrace, and
 * error records throw from inside their stream handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.IO;
using System.Reflection;
using Microsoft.PowerShell;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
	public class PowerShellManagementObject : IDisposable
	{
		private string AssemblyPath { get; set; } = "";
		public static bool EnableConsoleTracing { get; set; }




		private ITrace Trace { get; }
		/// <summary>
		/// Subclasses override this list. Each entry needs an embedded resource ending in its name
		/// plus .ps1; otherwise GetCommand runs an empty script block.
		/// </summary>
		protected virtual List<string> PowerShellModules { get; } = new();

		private Runspace runspace;
		protected IEnumerable<PSObject> results = new List<PSObject>();

		public PowerShellManagementObject(ITrace trace)
		{
			Trace = trace;
			runspace = GetRunspace();
			runspace.Open();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && runspace != null)
			{
				runspace.Dispose();
				runspace = null;
			}
		}

		/// <summary>
		/// Takes the first manifest resource whose name ends with resourceName and returns an empty
		/// string on any miss. The {#ASSEMBLY_PATH#} placeholder takes AssemblyPath, which
		/// GetPowerShell fills before adding module commands.
		/// </summary>
		string GetResource(string resourceName)
		{
			var returnValue = "";
			var matchResourceName = GetType().Assembly.GetManifestResourceNames().Where(p => p.EndsWith(resourceName)).FirstOrDefault();
			if (string.IsNullOrEmpty(matchResourceName))
			{
				return returnValue;
			}
			var scriptFile = GetType().Assembly.GetManifestResourceStream(matchResourceName);
			if (scriptFile == null)
			{
				return returnValue;
			}
			using (var read = new StreamReader(scriptFile))
			{
				returnValue = read.ReadToEnd();
			}
			returnValue = returnValue.Replace("{#ASSEMBLY_PATH#}", AssemblyPath);
			return returnValue;
		}

		Command GetCommand(string moduleName)
		{
			var script = GetResource($"{moduleName}{".ps1"}");
			// The script body is wrapped as &{...} and called with the module name as its
			// argument. The true flag marks the text as a script rather than a command name.
			return new Command($"&{{{script}}} {moduleName}", true);
		}

		Runspace GetRunspace()
		{
			Trace.Info($"{MethodBase.GetCurrentMethod()?.Name}", null);
			var iss = InitialSessionState.CreateDefault();
			iss.ExecutionPolicy = ExecutionPolicy.Unrestricted;
			return RunspaceFactory.CreateRunspace(iss);
		}

		PowerShell GetPowerShell()
		{
			AssemblyPath = Path.GetDirectoryName(GetType().Assembly.Location) + @"\";
			var powerShell = PowerShell.Create();
			powerShell.Runspace = runspace;
			powerShell.Streams.Debug.DataAdded += Debug;
			powerShell.Streams.Information.DataAdded += Information;
			powerShell.Streams.Warning.DataAdded += Warning;
			powerShell.Streams.Error.DataAdded += Error;
			powerShell.Streams.Verbose.DataAdded += verbose;
			powerShell.Streams.Progress.DataAdded += progress;
			PowerShellModules.ForEach(module => powerShell.Commands.AddCommand(GetCommand(module)));
			return powerShell;
		}

		/// <summary>
		/// Logs the message, then throws with a timestamp and scope. When called from the
		/// error-stream handler, the throw happens inside the DataAdded event.
		/// </summary>
		protected virtual void Error(string scope, string msg)
		{
			Trace.Error($"{msg}");
			var exceptionMessage = $"{DateTime.Now}:{scope} -> {msg}";
			throw new Exception(exceptionMessage);
		}

		private void Debug(object? sender, DataAddedEventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			var debugRecord = (((PSDataCollection<DebugRecord>)sender)[e.Index]);
			Trace.Info($"{debugRecord.Message}");
		}

		private void verbose(object sender, DataAddedEventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			var verboseRecord = (((PSDataCollection<VerboseRecord>)sender)[e.Index]);
			Trace.Info($"(Verbose)-{verboseRecord.Message}");
		}

		/// <summary>
		/// ErrorDetails take priority. A record with neither ErrorDetails nor a script stack trace
		/// is ignored.
		/// </summary>
		private void Error(object? sender, DataAddedEventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			var errorRecord = ((PSDataCollection<ErrorRecord>)sender)[e.Index];
			if (errorRecord.ErrorDetails != null)
			{
				Error("PowerShell Error:", $"{errorRecord.ErrorDetails.Message}\n{errorRecord.ErrorDetails.RecommendedAction}");
				return;
			}
			if (errorRecord.ScriptStackTrace != null)
			{
				Error("PowerShell Error:", errorRecord.ScriptStackTrace ?? "");
			}
		}

		private void Warning(object? sender, DataAddedEventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			var warningRecord = ((PSDataCollection<WarningRecord>)sender)[e.Index];
			Trace.Warn(warningRecord.Message);
		}

		private void Information(object? sender, DataAddedEventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			var information = ((PSDataCollection<InformationRecord>)sender)[e.Index];
			Trace.Info(information.MessageData.ToString() ?? "");
		}

		private void progress(object sender, DataAddedEventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			var progressRecord = (((PSDataCollection<ProgressRecord>)sender)[e.Index]);
			// A PercentComplete of -1 means the percentage is unknown, so such records are not
			// logged.
			if (progressRecord.PercentComplete != -1)
			{
				Trace.Info($"(Progress){progressRecord.PercentComplete}%");
			}
		}

		/// <summary>
		/// An invocation exception is not rethrown. The stream errors are logged, the whole trace
		/// is written to a log file in the temp folder, and the method goes on. Otherwise, each
		/// output object's text is followed by Environment.NewLine.
		/// </summary>
		public string RunPowerShellCommand(string? psCommand = null)
		{
			using var powerShell = GetPowerShell();
			var returnValue = "";

			if (!string.IsNullOrEmpty(psCommand))
			{
				powerShell.Commands.AddCommand(new Command(psCommand, true));
			}
			try
			{
				// Get the information.
				var asyncResult = powerShell.BeginInvoke();
				this.results = powerShell.EndInvoke(asyncResult);
			}
			catch (Exception invokeExceiption)
			{
				// If something goes wrong, export the log file for troubleshooting.
				var supplementalErrors = powerShell.Streams.Error.ReadAll();
				if (supplementalErrors != null && supplementalErrors.Count() > 0)
				{
					foreach (var err in supplementalErrors)
					{
						Trace.Error(err.Exception.ToString());
					}
				}

				var sb = string.Join(Environment.NewLine, Trace.ToList().Select(p => $"{p.Timestamp}\t{p.Type}\t{p.Message}"));
				File.WriteAllText(Path.GetTempPath() + @"\HPCMSL_Run.log", sb);
			}

			// HadErrors also covers non-terminating errors, so any output produced alongside an
			// error is dropped and an empty string is returned.
			if (powerShell.HadErrors)
			{
				return "";
			}

			foreach (var result in results)
			{
				returnValue += $"{result!.ToString()}{Environment.NewLine}";
				Trace.Info($"(Success){result}");
			}
			powerShell.Commands.Clear();
			return returnValue;
		}
	}
}
