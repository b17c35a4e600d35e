// Missing base class of the tools that run an executable (036 CdmToolWrapperBase,
// CDXToolWrapperBase, the battery/CPU/storage wrappers): starts DefaultProgramName in the working
// directory with the tool's command line, passes its output lines to OutputDataReceived, stops it
// on cancel (Ctrl+C where the tool accepts it) or abort, then checks its log file.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace ToolFrameworkPackage
{
    public abstract class ProcessToolWrapperBase : ToolBase
    {
        private readonly object processLock = new object();

        private Process process;

        private bool stopRequested;

        private readonly System.Text.StringBuilder capturedOutput = new System.Text.StringBuilder();

        /// <summary>
        /// Verdict and output of the last run of the program itself (exit code and log check),
        /// before the tool's own result metadata is applied.
        /// </summary>
        protected ITestResult processExecutionResult;

        /// <summary>
        /// Exit code of the last run; -1 when the program could not be started or was stopped.
        /// </summary>
        public int ExitCode { get; protected set; } = -1;

        public virtual ProcessPriorityClass PriorityLevel => ProcessPriorityClass.Normal;

        protected virtual bool ReadsStdOutput => true;

        public virtual bool ToolOverwritesLogFile => true;

        public virtual bool AcceptsCtrlC => false;

        public virtual bool ShowToolWindow => false;

        public override string DefaultLogFileName =>
            Path.Combine(FrameworkContext?.WorkingDirectory ?? Path.GetTempPath(), $"{GetType().Name}.log");

        public virtual void OutputDataReceived(string data)
        {
        }

        public virtual bool LogFileAssertPrecondition(string logData) => true;

        public virtual bool LogFileAssert(string logData) => true;

        protected string ProgramPath =>
            Path.IsPathRooted(DefaultProgramName) || FrameworkContext == null
                ? DefaultProgramName
                : Path.Combine(FrameworkContext.WorkingDirectory, DefaultProgramName);

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            FrameworkContext ??= framework;
            var logFile = DefaultLogFileName;
            var args = commandLineArgs ?? GetDefaultCommandLineArgs(duration, logFile, instance);

            // A log the wrapper appends to itself must start empty for each run.
            if (!ToolOverwritesLogFile && !string.IsNullOrEmpty(logFile) && File.Exists(logFile))
            {
                File.Delete(logFile);
            }

            var startInfo = new ProcessStartInfo(ProgramPath, args ?? string.Empty)
            {
                UseShellExecute = false,
                CreateNoWindow = !ShowToolWindow,
                RedirectStandardOutput = ReadsStdOutput,
                RedirectStandardError = ReadsStdOutput,
                RedirectStandardInput = AcceptsCtrlC,
                WorkingDirectory = FrameworkContext?.WorkingDirectory ?? string.Empty,
            };

            ExitCode = -1;
            stopRequested = false;
            lock (capturedOutput)
            {
                capturedOutput.Clear();
            }

            try
            {
                lock (processLock)
                {
                    process = new Process { StartInfo = startInfo, EnableRaisingEvents = true };
                    if (ReadsStdOutput)
                    {
                        process.OutputDataReceived += (s, e) => Capture(e.Data);
                        process.ErrorDataReceived += (s, e) => Capture(e.Data);
                    }

                    process.Start();
                }

                try
                {
                    process.PriorityClass = PriorityLevel;
                }
                catch (Exception e)
                {
                    Trace?.Warn($"Could not set the priority of {ToolName}: {e.Message}");
                }

                if (ReadsStdOutput)
                {
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                }

                await process.WaitForExitAsync();
                ExitCode = stopRequested ? -1 : process.ExitCode;
            }
            catch (Exception e)
            {
                FireExceptionRaised(e.Message, e.StackTrace);
                processExecutionResult = new BoolTestResult(false, e.Message);
                return new BoolTestResult(false, e.Message, ResultMetaData);
            }
            finally
            {
                lock (processLock)
                {
                    process?.Dispose();
                    process = null;
                }
            }

            var logData = ReadLog(logFile);
            if (!string.IsNullOrEmpty(logData))
            {
                FrameworkContext.LogData += logData;
            }

            var logOk = LogFileAssertPrecondition(logData) && LogFileAssert(logData);
            if (!logOk)
            {
                FireExceptionRaised($"The log of {ToolName} does not show a completed run.");
            }

            string output;
            lock (capturedOutput)
            {
                output = capturedOutput.ToString();
            }

            processExecutionResult = new BoolTestResult(ExitCode == 0 && logOk, output);
            var metaData = ResultMetaData;
            if (metaData != null)
            {
                return new BoolTestResult(metaData) { Output = output };
            }

            return processExecutionResult;
        }

        private void Capture(string data)
        {
            if (data != null)
            {
                lock (capturedOutput)
                {
                    capturedOutput.AppendLine(data);
                }
            }

            OutputDataReceived(data);
        }

        private static string ReadLog(string logFile)
        {
            if (string.IsNullOrEmpty(logFile) || !File.Exists(logFile))
            {
                return string.Empty;
            }

            return ToolUtilities.WriteSafeReadAllText(logFile);
        }

        /// <summary>
        /// Stops the program: through Ctrl+C (end of its input) when it accepts that, otherwise by
        /// ending it.
        /// </summary>
        public override bool ExCancel()
        {
            lock (processLock)
            {
                if (process == null || process.HasExited)
                {
                    return true;
                }

                stopRequested = true;
                if (AcceptsCtrlC)
                {
                    process.StandardInput.Write('\x3');
                    process.StandardInput.Close();
                    return true;
                }

                process.Kill(true);
                return true;
            }
        }

        public override bool ExAbort()
        {
            lock (processLock)
            {
                if (process != null && !process.HasExited)
                {
                    stopRequested = true;
                    process.Kill(true);
                }

                return true;
            }
        }
    }
}
