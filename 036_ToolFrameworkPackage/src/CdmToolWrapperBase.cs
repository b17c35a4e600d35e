/*
 * Base for CDM process tools. Each output line is appended to the default log file under a lock,
 * and progress lines are parsed into percentage updates. Post-install fails when the version is
 * unknown. After the base execution finishes, the result metadata text is added to the framework
 * log and the result is wrapped in a BoolTestResult.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.IO;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage
{
    public abstract class CdmToolWrapperBase : ProcessToolWrapperBase
    {
        protected ITestResult cdmResult;

        /// <summary>
        /// ExPostInstall compares ToolVersion against this exact text.
        /// </summary>
        private const string UNKNOWN_VERSION = "Unknown";
        protected string toolVersion;
        protected string logfile;
        private readonly object syncLock = new object();
        public CdmToolWrapperBase()
        {
            toolVersion = null;
             logfile = null;
        }

        public override bool ExPostInstall()
        {
            // Post-install fails, and logs a warning, only when ToolVersion is exactly "Unknown".
            if (this.ToolVersion == UNKNOWN_VERSION)
            {
                base.Trace?.Warn("Tool version is unknown. Checking internet connection if tool needs to be updated.");
                return false;
            }
            return true;
        }

        public override void OutputDataReceived(string data)
        {
            if (data == null)
            {
                return;
            }
            lock (syncLock)
            {
                using (StreamWriter sw = new StreamWriter(DefaultLogFileName, true))
                {
                    sw.WriteLine(data);
                }
                if (data.Contains("Execution in progress"))
                {
                    try
                    {
                        // The second space-separated token is read as the percentage, and a parse
                        // error is reported rather than thrown.
                        int percentage = int.Parse(data.Split(' ')[1]);
                        FrameworkContext.FireUpdateProgress(percentage);
                        return;
                    }
                    catch (Exception ex)
                    {
                        FireExceptionRaised(ex.Message, ex.StackTrace);
                        return;
                    }
                }
            }
        }

        public override bool ToolOverwritesLogFile => false;

        public override bool AcceptsCtrlC => true;

        public override bool HandlesUpdateProgress => true;

        public override bool HandlesDuration => true;

        public override bool ExPreInstall()
        {
            return true;
        }

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = "", string commandLineArgs = null)
        {
            // ResultMetaData is read only after the base execution has completed.
            await base.ExExecute(duration, framework, instance, commandLineArgs);
            var result = this.ResultMetaData;
            // Null metadata appends nothing, but it is still wrapped in the returned result.
            FrameworkContext.LogData += result?.ToString();
            return new BoolTestResult(result);
        }
    }
}
