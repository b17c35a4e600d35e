/*
 * Runs a privacy-settings step inside the tool framework. ExExecute first asks the injected
 * IHpPrivacySettings to install its app through winget. If that fails, it returns a result flagged
 * as cancelled. Otherwise it logs the reported version and launches a hidden external process, and
 * whether that process started becomes the result's value. All log text collects in
 * FrameworkContext.LogData and is copied into a PSAResultMetaData, whose ToString returns that
 * log.
 */
using System.Diagnostics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime;
using ToolFrameworkPackage;
using WelroLia;
using WelroLia.Strings;

namespace WelroLia
{
    /// <summary>
    /// Result metadata whose text form is just the captured log, with ToolError fixed at zero.
    /// </summary>
    public class PSAResultMetaData : ResultMetaData
    {
        public override string ToString()
        {
            return Log;
        }

        public override int ToolError => 0;

        public string Log { get; set; } = string.Empty;

        public override bool ForceCancelToPass { get; set; }

        public override bool IsCancelled { get; set; }
    }


    public class PSATest : ProcessToolWrapperBase
    {
        private readonly System.Guid id;
        public override System.Guid Id { get { return id; } }

        /// <summary>
        /// Builds a new empty list on every read, so the tool reports no instances.
        /// </summary>
        public override List<string> Instances => new List<string>();

        protected IHpPrivacySettings _hpConsentService { get; set; }

        public PSATest(IToolGuids guids, IHpPrivacySettings hpConsentService)
        {
            // The guid provider is keyed by the runtime type name, so a subclass gets its own id
            // rather than this class's.
            id = guids.GetGuid(GetType().Name);
            _hpConsentService = hpConsentService; // <-- store into the property
        }

        public override bool ExInstall()
        {
            return true;        // no install required - default true.
        }
        public override bool ExPreInstall()
        {
            return true;        // no preinstall - return true.
        }
        /// <summary>
        /// Returns a fresh, empty metadata object on each read.
        /// </summary>
        protected override IResultMetaData ResultMetaData { get { return new PSAResultMetaData(); } }

        /// <summary>
        /// Ignores duration, log file and instance, and returns the same stored argument string
        /// every time.
        /// </summary>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            return StringTable.GetToolArguments();
        }
        protected override bool ReadsStdOutput { get { return false; } }
        public override bool ShowToolWindow { get { return false; } }
        public override bool HandlesDuration { get { return true; } }

        public override async Task<ITestResult> ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null, string commandLineArgs = null)
        {
            try
            {
                // Clears the shared log first so text from an earlier run does not carry into this
                // result.
                FrameworkContext.LogData = string.Empty;


                // When the install attempt reports false, the step ends here without launching the
                // process, and the metadata carries IsCancelled = true along with the log so far.
                if (!await _hpConsentService.TryWingetPrivacySettingsAppInstall())
                {
                    FrameworkContext.LogData += $"{StringTable.GetCancelMessage()}{Environment.NewLine}";
                    return new BoolTestResult(true, StringTable.GetCancelMessage(), new PSAResultMetaData
                    {
                        Log = FrameworkContext.LogData,
                        IsCancelled = true
                    });
                }

                // The version is read only after a successful install and is written between the
                // stored prefix and suffix.
                FrameworkContext.LogData += $"{StringTable.GetVersionPrefix()}{_hpConsentService.Version}{StringTable.GetVersionSuffix()}{Environment.NewLine}";
                return new BoolTestResult(Run_Privacy_Shutdown(), StringTable.GetPassMessage(), new PSAResultMetaData { Log = FrameworkContext.LogData });
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The result only says whether the process started. The method neither waits for it to
        /// exit nor checks its exit code, and any exception while starting yields false.
        /// </summary>
        private bool Run_Privacy_Shutdown()
        {
            try
            {
                // UseShellExecute false, together with CreateNoWindow and the hidden style, keeps
                // the child process from showing a window.
                var startInfo = new ProcessStartInfo
                {
                    FileName = StringTable.GetExecutablePath(),
                    Arguments = StringTable.GetProcessArguments(),
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                var process = new Process { StartInfo = startInfo };
                return process.Start();
            }
            catch
            {
                return false;
            }
        }
    }



}
