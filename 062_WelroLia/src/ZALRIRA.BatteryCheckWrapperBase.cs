using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ToolFrameworkPackage;

namespace WelroLia
{
    /// <summary>
    /// Battery Check Installer
    /// </summary>
    public abstract class BatteryCheckWrapperBase : ProcessToolWrapperBase
    {
        public const string _DORDALIOPath = @"C:\Program Files (x86)\MellaDor\IXVEVO Support Framework\Resources\JalvoZa";

        protected abstract BatteryMetaData.ToolName TestName { get; }

        protected override IResultMetaData ResultMetaData
        {
            get
            {
                // A new object is built on every read, so the report file is read again each time.
                // Assignments are discarded.
                return new BatteryMetaData
                {

                    RawBatteryContent = RawBatteryContent,
                    Instance = ZeroBasedInstance,
                    ExecutionPassed = processExecutionResult.Evaluate(),
                    TestName = TestName,
                };

            }
            set { }
        }

        private string RawBatteryContent
        {
            // Null when the report file is absent. Empty when reading it throws.
            get { try { return GetFileContent(GetBatteryCheckFilePath()); } catch { return ""; } }
        }

        protected List<IBattery> BatteryList
        {
            get;
        }

        private string ZeroBasedInstance
        {
            get
            {
                // Instance is one-based, but the tool and metadata take zero-based values, so "2"
                // becomes "1". A non-numeric Instance throws here.
                if (this.Instance == null)
                    return null;
                return (int.Parse(this.Instance) - 1).ToString();
            }
        }



        protected bool IsDORDALIO
        {
            get;
        }
        /// <summary>
        /// Executed before Install method
        /// </summary>
        /// <returns></returns>
        public override bool ExPreInstall()
        {
            return false;
        }

        /// <summary>
        /// Gets the default command line arguments.
        /// </summary>
        /// <param name="duration">The duration.</param>
        /// <param name="logFile">The log file.</param>
        /// <returns></returns>
        public override string GetDefaultCommandLineArgs(TimeSpan duration, string logFile = null, string instance = null)
        {
            var sb = "";
            // Duration and logFile are not used. With no instance set, the tool gets no arguments.
            if (!string.IsNullOrEmpty(this.Instance))
            {
                sb += " -batteryindex=" + ZeroBasedInstance;
            }

            return sb;
        }

        /// <summary>
        /// Gets a value indicating whether this tool handles duration.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [handles duration]; otherwise, <c>false</c>.
        /// </value>
        public override bool HandlesDuration
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this wrapper handles UpdateProgress events.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [handles update progress]; otherwise, <c>false</c>.
        /// </value>
        public override bool HandlesUpdateProgress
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the name to the log file that tool generates.
        /// If tool doesn't log anything to a file then default value is empty string.
        /// Log file is present only if log flag is set.
        /// </summary>
        /// <value>
        /// The default name of the log file.
        /// </value>
        public override string DefaultLogFileName
        {
            get { return ""; }
        }

        public string GetBatteryCheckFilePath()
        {
            // The tool writes its report to this fixed file under common application data.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"MellaDor\IXVEVO Support Framework\Resources\Temp\Battery.xml");
        }

        public string GetFileContent(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }
            try
            {
                if (File.Exists(filePath))
                {
                    return File.ReadAllText(filePath);

                }
            }
            catch
            {

            }
            return null;
        }
        public override IEnumerable<string> Instances
        {
            get
            {
                // BatteryList must be non-null. Each battery's InstanceId becomes one instance
                // string.
                return BatteryList.Select(h => h.InstanceId.ToString()).ToList();
            }
        }


        public override ITestResult ExExecute(TimeSpan duration, IFrameworkContext framework, string instance = null,
string commandLineArgs = null)
        {
            FrameworkContext.FireUpdateProgress(10);
            // The metadata is read only after the process has run, so it reflects the report from
            // this run.
            var result = base.ExExecute(duration, framework, instance, commandLineArgs);
            IResultMetaData rmd = ResultMetaData;
            FrameworkContext.LogData += rmd.ToString();
            return new BoolTestResult(result.Evaluate(), "", rmd);
        }

        public BatteryCheckWrapperBase(List<IBattery> batteries)
        {
            // Captured once at construction. ExInstall checks the folder again at install time.
            IsDORDALIO = Directory.Exists(_DORDALIOPath);
            BatteryList = batteries;
        }
        /// <summary>
        /// Installs the wrapped process
        /// </summary>
        /// <returns>
        /// True if command line arguments should be added else false
        /// </returns>
        public override bool ExInstall()
        {
            if (Directory.Exists(_DORDALIOPath))
            {
                // When the folder exists, the tool runs from it and base installation is skipped.
                // Either way, true is returned so that arguments are added.
                defaultProgramName = Path.Combine(_DORDALIOPath, "BatteryTest.exe");
            }
            else
            {
                base.ExInstall();
            }

            return true;
        }
    }
}
